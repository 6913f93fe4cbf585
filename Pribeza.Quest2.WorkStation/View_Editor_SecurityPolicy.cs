/*
 * Edits which roles a security policy grants and carries that choice through the policy tree.
 * Before the dialog opens, each role's Check flag on the shared model objects is set from the
 * policy-role links, and the role list is bound to the editor's grid. Before saving, those same
 * flags decide the outcome. A checked role is written to the policy and to clones of its
 * descendants and ancestors. An unchecked role is removed from the descendant clones, and the
 * parent loses any role that none of its children still hold. At the end each collected clone is
 * passed to model.controller.Change.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	public class View_Editor_SecurityPolicy: View
	{
        public DatabaseObjectList listOperators = new DatabaseObjectList(typeof(Operator));
        public DatabaseObjectList listOperatorsSelected = new DatabaseObjectList(typeof(Operator));

        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_SecurityPolicy myEditor;
        public Editor_SecurityPolicy MyEditor { set { myEditor = value; } }

		public View_Editor_SecurityPolicy(Model model): base(model)
		{
		}
        /// <summary>
        /// Подготавливает данные для передачи их в БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        public override void PrepareDataForTransmiteToDB(DatabaseObject dbObj)
        {
            SecurityPolicy obj = dbObj as SecurityPolicy;
            if (obj == null)
                return;

            // The list is rebuilt from scratch; only roles whose Check flag is set are added back
            // further down.
            obj.rolesList.Clear();
            DatabaseObjectList lst = WSContext.wsModel.GetDatabaseObjectList(typeof (Role));
            DatabaseObjectList lst2 = new DatabaseObjectList(typeof (SecurityPolicy));

            // lst2 first gets the policy's children from GetAllChild. The loop then appends each
            // ancestor by following ParentID until it reaches -1, so a policy with parent P and
            // grandparent G adds P, then G.
            obj.GetAllChild(lst2);
            SecurityPolicy sp = obj;
            while (sp.ParentID != -1)
            {
                sp = model.GetDatabaseObjectByID(typeof (SecurityPolicy), sp.ParentID) as SecurityPolicy;
                // A missing ancestor ends the walk, so ancestors above the gap are never
                // collected.
                if (sp == null)
                    break;

                lst2.Add(sp);
            }

            DatabaseObjectList lst3 = new DatabaseObjectList(typeof (SecurityPolicy));
            DatabaseObjectList lstLink = WSContext.wsModel.GetDatabaseObjectList(typeof (Link_SecurityPolicyAndRole));

            foreach (DatabaseObject dbObj_sp in lst2)
            {
                SecurityPolicy obj_sp = dbObj_sp as SecurityPolicy;
                if (dbObj_sp == null)
                    continue;
                // Role changes are made on clones, not on the lst2 entries. Each clone receives
                // every role ID linked to it in Link_SecurityPolicyAndRole, and the IndexOf check
                // keeps a role from being added twice.
                SecurityPolicy objNew = obj_sp.Clone() as SecurityPolicy;
                
                lst3.Add(objNew);

                foreach (DatabaseObject dbObjLink in lstLink)
                {
                    Link_SecurityPolicyAndRole link = dbObjLink as Link_SecurityPolicyAndRole;
                    if (link == null)
                        continue;

                    if (link.SecurityPolicyID == objNew.Id && objNew.rolesList.IndexOf(link.RoleID)==-1)
                    {
                        objNew.rolesList.Add(link.RoleID);
                    }
                }
            }

            foreach (DatabaseObject dbObj_role in lst)
            {
                Role obj_role = dbObj_role as Role;
                if (dbObj_role == null)
                    continue;

                // An unchecked role is removed only from the clones that match the edited policy's
                // children. Ancestor clones keep it here; the parent is trimmed separately below.
                if (!obj_role.Check)
                {
                    DatabaseObjectList lst4 = new DatabaseObjectList(typeof (SecurityPolicy));
                    obj.GetAllChild(lst4);
                    foreach (SecurityPolicy spIt in lst4)
                    {
                        foreach (SecurityPolicy spIt2 in lst3)
                        {
                            if (spIt.ID == spIt2.ID)
                                spIt2.rolesList.Remove(obj_role.Id);
                        }
                    }
                    continue;
                }

                // A checked role goes into the edited policy and into every clone, descendants and
                // ancestors alike, again without duplicates.
                obj.rolesList.Add(obj_role.Id);
                foreach (SecurityPolicy spIt in lst3)
                {
                    if (spIt == null)
                        continue;

                    if (spIt.rolesList.IndexOf(obj_role.Id) == -1)
                        spIt.rolesList.Add(obj_role.Id);
                }

            }

            // parentSP is looked up first among the clones in lst3, where isParentShouldBeUpdate
            // records that it is already queued for Change. Otherwise it is looked up among lst2.
            SecurityPolicy parentSP = null;
            bool isParentShouldBeUpdate = false;
            if(obj.ParentID != -1)
            {
                foreach (SecurityPolicy item in lst3)
                {
                    if (item.ID == obj.ParentID)
                    {
                        parentSP = item;
                        isParentShouldBeUpdate = true;
                        break;
                    }
                }
                if (parentSP == null)
                {
                    foreach (SecurityPolicy item in lst2)
                    {
                        if (item.ID == obj.ParentID)
                        {
                            parentSP = item;
                            break;
                        }
                    }
                }
            }

            if (parentSP != null)
            {
                DatabaseObjectList lstSecPolicy = wsModel.GetDatabaseObjectList(typeof (SecurityPolicy));
                // lstSecPolicy2 gathers all children of the parent. It starts with those that
                // already have an updated clone in lst3.
                DatabaseObjectList lstSecPolicy2 = new DatabaseObjectList(typeof (SecurityPolicy));
                foreach (SecurityPolicy sp2 in lst3)
                {
                    if (sp2.ParentID == parentSP.ID)
                    {
                        lstSecPolicy2.Add(sp2);
                    }
                }

                // Siblings without a clone are taken from the model instead. The edited policy is
                // added with its newly built rolesList, and any other sibling is added after
                // FillRolesList is called on it.
                foreach (SecurityPolicy item in lstSecPolicy)
                {
                    if (item.ParentID == parentSP.ID)
                    {
                        bool isFind = false;
                        foreach (SecurityPolicy item2 in lstSecPolicy2)
                        {
                            if (item2.ID == item.ID)
                            {
                                isFind = true;
                                break;
                            }
                        }

                        if (!isFind)
                        {
                            if (item.ID == obj.ID)
                            {
                                lstSecPolicy2.Add(obj);
                            }
                            else
                            {
                                item.FillRolesList();
                                lstSecPolicy2.Add(item);
                            }
                        }
                    }
                }

                bool isShoulBeChanged = false;
                // The loop runs backwards so that RemoveAt does not shift indices still to be
                // visited. Example: parent roles [3, 7, 9], and the children hold only 7. Index 2
                // drops 9, index 1 keeps 7 and index 0 drops 3, leaving [7].
                for (int i = parentSP.rolesList.Count - 1; i > -1; i--)
                {
                    bool removeRole = true;
                    foreach (SecurityPolicy item2 in lstSecPolicy2)
                    {
                        item2.rolesList.IndexOf(parentSP.rolesList[i]);
                        if (item2.rolesList.IndexOf(parentSP.rolesList[i]) != -1)
                        {
                            removeRole = false;
                            break;
                        }
                    }

                    if (removeRole)
                    {
                        parentSP.rolesList.RemoveAt(i);
                        isShoulBeChanged = true;
                    }
                }

                // Only lst3 entries reach Change. A parent found in lst2 therefore needs a clone
                // queued so that its trimmed roles are saved; a parent found in lst3 is already
                // queued.
                if(isShoulBeChanged && !isParentShouldBeUpdate)
                {
                    lst3.Add(parentSP.Clone() as SecurityPolicy);
                }
            }

            // Each entry goes to the controller on its own; the null check skips entries whose
            // Clone did not yield a SecurityPolicy.
            foreach (SecurityPolicy item in lst3)
            {
                if (item != null)
                {
                    model.controller.Change(item);
                }
            }
        }

        /// <summary>
        /// Подготавливает данные для передачи их в визуальный компонент из БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        /// <param name="currOperation">Текущая операция</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
        {
            SecurityPolicy obj = dbObj as SecurityPolicy;
            if (obj == null)
                return true;

            DatabaseObjectList lstRole = WSContext.wsModel.GetDatabaseObjectList(typeof (Role));
            DatabaseObjectList lstLink = WSContext.wsModel.GetDatabaseObjectList(typeof (Link_SecurityPolicyAndRole));

            // Every Check flag is cleared first because the flags live on the shared Role objects
            // and would otherwise keep the selection of the policy opened before.
            foreach (DatabaseObject dbObj_sr in lstRole)
            {
                Role obj_sr = dbObj_sr as Role;
                if (dbObj_sr == null)
                    continue;
                obj_sr.Check = false;
            }

            foreach (DatabaseObject dbObj_l in lstLink)
            {
                Link_SecurityPolicyAndRole ol = dbObj_l as Link_SecurityPolicyAndRole;
                if (ol == null)
                    continue;

                if (ol.SecurityPolicyID == obj.Id)
                {
                    Role spIt = lstRole.GetById(ol.RoleID) as Role;
                    if (spIt == null)
                        continue;

                    spIt.Check = true;
                }
            }

            // The grid shows the same Role objects whose Check flags PrepareDataForTransmiteToDB
            // later reads from WSContext.wsModel.
            myEditor.gridControl.DataSource = lstRole;
            return true;
        }
	}
}
