using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

/// <summary>
/// The database provider or the logic server (the interface face of target) as it is, but GetDatabaseObjectList of one
/// type fails, as on a database error.
/// </summary>
public class OneListFails : RealProxy
{
	readonly object target;
	readonly Type failing;

	public OneListFails(Type face, object target, Type failing) : base(face)
	{
		this.target = target;
		this.failing = failing;
	}

	/// <summary>The type of the list that LoadLists of the model (of either side) loads first, Event aside.</summary>
	public static Type FirstLoaded(object model)
	{
		Hashtable lists = (Hashtable)model.GetType().BaseType.GetField("hashObjList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(model);
		Type[] types = new Type[lists.Count];
		lists.Keys.CopyTo(types, 0);
		return Array.Find(types, t => t != typeof(Event));
	}

	public override IMessage Invoke(IMessage msg)
	{
		IMethodCallMessage call = (IMethodCallMessage)msg;
		object[] args = call.Args;
		object first = args.Length > 0 ? args[0] : null;
		if (call.MethodName == "GetDatabaseObjectList" && (first == failing || (first is DatabaseObjectList && ((DatabaseObjectList)first).ItemType == failing)))
			return new ReturnMessage(new OperationResult(OperationResultType.DBError), new object[args.Length], args.Length, call.LogicalCallContext, call);
		return new ReturnMessage(call.MethodBase.Invoke(target, args), args, args.Length, call.LogicalCallContext, call);
	}
}
