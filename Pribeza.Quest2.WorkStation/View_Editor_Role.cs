/*
 * Moves a role's security policies and operators between the shared workstation model and the role
 * editor. Before the dialog opens, each security policy gets a tri-state mark from the policy-role
 * links, and the policy list is bound to the editor's tree. The model's operators are then split
 * into an available list and a list of those already holding this role. Before saving, the role's
 * policy IDs are rebuilt from policies whose Check flag is set, and its operator IDs from
 * listOperatorsSelected, which the dialog hook fills.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	public class View_Editor_Role: View
	{
        public DatabaseObjectList listOperators = new DatabaseObjectList(typeof(Operator));
        public DatabaseObjectList listOperatorsSelected = new DatabaseObjectList(typeof(Operator));

        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_Role myEditor;

        public Editor_Role MyEditor { set { myEditor = value; } }

        public View_Editor_Role(Model model)
            : base(model)
        {
        }

        /// <summary>
        /// Подготавливает данные для передачи их в БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        public override void PrepareDataForTransmiteToDB(DatabaseObject dbObj)
        {
            Role obj = dbObj as Role;
            if (obj == null)
                return;

            // policiesList is rebuilt from scratch. Every policy in the shared model whose Check
            // flag is set contributes its Id, and unchecked policies are left out.
            obj.policiesList.Clear();
            DatabaseObjectList lst = WSContext.wsModel.GetDatabaseObjectList(typeof (SecurityPolicy));

            foreach (DatabaseObject dbObj_sp in lst)
            {
                SecurityPolicy obj_sp = dbObj_sp as SecurityPolicy;
                if (dbObj_sp == null)
                    continue;

                if (obj_sp.Check)
                {
                    obj.policiesList.Add(obj_sp.Id);
                }
            }

            // The operator IDs are taken from listOperatorsSelected and replace whatever IDs the
            // role held before.
            obj.operatorsList.Clear();
            foreach(DatabaseObject operObj in listOperatorsSelected)
            {
                obj.operatorsList.Add(operObj.Id);
            }
        }

        /// <summary>
        /// Подготавливает данные для передачи их в визуальный компонент из БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        /// <param name="currOperation">Текущая операция</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
        {
            Role obj = dbObj as Role;
            if (obj == null)
                return true;

            DatabaseObjectList lstSecPolicy = WSContext.wsModel.GetDatabaseObjectList(typeof (SecurityPolicy));
            DatabaseObjectList lstLinkSPAndR = WSContext.wsModel.GetDatabaseObjectList(typeof (Link_SecurityPolicyAndRole));
            
            DatabaseObjectList lst3 = new DatabaseObjectList(typeof(SecurityPolicy));

            foreach (DatabaseObject dbObj_sp in lstSecPolicy)
            {
                SecurityPolicy obj_sp = dbObj_sp as SecurityPolicy;
                if (dbObj_sp == null)
                    continue;
                // Every policy is reset first because CurrCheckState lives on the shared model
                // objects and would otherwise keep the marks of the role opened before.
                obj_sp.CurrCheckState = SecurityPolicy.en_Check.Unchecked;
            }   
            
            foreach (DatabaseObject dbObj_l in lstLinkSPAndR)
            {
                Link_SecurityPolicyAndRole ol = dbObj_l as Link_SecurityPolicyAndRole;
                if (ol == null)
                    continue;

                if (ol.RoleID == obj.Id)
                {
                    SecurityPolicy spIt = lstSecPolicy.GetById(ol.SecurityPolicyID) as SecurityPolicy;
                    if(spIt==null)
                        continue;

                    // lst3 is reused for each matching link, so it must be emptied before
                    // GetAllChild fills it; otherwise the children of an earlier policy would be
                    // tested as well.
                    lst3.Clear();
                    spIt.GetAllChild(lst3);
                    spIt.CurrCheckState = SecurityPolicy.en_Check.Checked;

                    // Example: role 5 is linked to A and B, and GetAllChild gives A's children as
                    // B and C. A becomes Indeterminate because C has no link to role 5. B stays
                    // Checked if it has no children.
                    foreach(DatabaseObject unCheckSp in lst3)
                    {
                        bool unCheck = false;
                        foreach(DatabaseObject dbObj_l2 in lstLinkSPAndR)
                        {
                            Link_SecurityPolicyAndRole ol2 = dbObj_l2 as Link_SecurityPolicyAndRole;
                            if (ol2 == null)
                                continue;

                            if(ol2.RoleID == obj.Id && ol2.SecurityPolicyID == unCheckSp.Id )
                            {
                                unCheck = true;
                                break;
                            }
                        }
                        if(!unCheck)
                        {
                            spIt.CurrCheckState = SecurityPolicy.en_Check.Indeterminate;
                            break;
                        }
                    }
                }
            }
            myEditor.treeList.DataSource = lstSecPolicy;
            // Both operator lists are fields reused each time the dialog opens, so they are
            // emptied before refilling. If the model returns null below, the grids are not
            // rebound, but the lists are already empty.
            listOperatorsSelected.Clear();
            listOperators.Clear();

            DatabaseObjectList lstOperators = model.GetDatabaseObjectList(typeof(Operator));
            if (lstOperators == null)
                return true;
            foreach(DatabaseObject dbObj_l in lstOperators)
            {
                // The clone is only read for its RoleID; the model's original object is what goes
                // into either list.
                Operator operIt = dbObj_l.Clone() as Operator;
                if(operIt!=null)
                {
                    // An operator with RoleID -1 or 0 goes to the available list, one matching
                    // this role goes to the selected list, and one with any other role goes to
                    // neither.
                    if (operIt.RoleID == -1 || operIt.RoleID == 0)
                    {
                        listOperators.Add(dbObj_l);
                    }
                    else if (operIt.RoleID == obj.Id)
                    {
                        if (operIt.RoleID != -1 || operIt.RoleID != 0)
                        {
                            listOperatorsSelected.Add(dbObj_l);
                        }
                    }
                }
            }

            myEditor.gridControlOperators.DataSource = listOperators;
            myEditor.gridControlOperatorsSelected.DataSource = listOperatorsSelected;

            return true;

        }
	}
}
