/*
 * Template for the work-time chart report. It keeps the report kind and the target entity (a type
 * code plus an id) in tcReport, and the tuning settings in tcParams, which DescriptionXML
 * serializes for storage. EntityName and Entity map the type code to one of four lookup types.
 * MakeReport fills the remaining tcReport fields from the inherited date interval and passes them,
 * with tcParams, to cl_TimeControlResource built with the model and the query timeout. The rows it
 * returns are kept in reportResult until the next call.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Биснесовый объект
	///		- в конструкторе указать тип связи
	///		- в конструкторе создать класс фильтра
	///		
	///  Временная диаграмма 
	/// </summary>
	[Serializable]
	public class WorkTimeReportTemplate : BaseReportTemplate
	{
		#region поля класса

		private TimeControlReport tcReport;
		private TimeControlParams tcParams;
		/// <summary>
		/// Excluded from serialization, so a deserialized copy has no rows until MakeReport runs
		/// again.
		/// </summary>
		[NonSerialized]
		private System.Collections.ArrayList reportResult = new System.Collections.ArrayList();

		#endregion конец: поля класса

		#region конструкторы

		public WorkTimeReportTemplate()
		{
			//time_control_resource.MakeReport хочет получить все аргументы заполенные, соответственно инициаализирую их по дефолту
			tcReport.object_type = en_WTReportObject.enWTREveryone;
			tcReport.type = en_TimeControlReportType.enWorktimeReport;
			tcParams=new TimeControlParams();
		}
		#endregion конец: конструкторы

		#region properties

		[
			SetToDB, GetFromDB
		]
		public int EntityTypeId
		{
			get{return (int)tcReport.object_type;}
			// Cast without a range check; an unknown code simply matches no case in EntityName or
			// Entity.
			set{tcReport.object_type = (en_WTReportObject)value;}
		}

		public string EntityTypeName
		{
			get {return Utils.GetResourceByEnum(tcReport.object_type);}
		}

		public en_WTReportObject EntityType
		{
			get{return tcReport.object_type;}
			set{tcReport.object_type = value;}
		}

		/// <summary>
		/// режим 'сотрудник' - отчет по сотруднику; 'его должность'; 'расписание'; 'отдел'
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public int EntityId
		{
			get{return tcReport.object_id;}
			set{tcReport.object_id = value;}
		}

        public string EntityName
        {
            get
            {
                string temp = null;
                // Stays null for enWTREveryone and for any code outside the four handled cases.
                switch (tcReport.object_type)
                {
                    case en_WTReportObject.enWTRDept:
                        temp = getVisibleNameForDialogsByType(typeof(Department), tcReport.object_id,
                            en_VisibleType.ForList);
                        break;
                    case en_WTReportObject.enWTRSchedule:
                        temp = getVisibleNameForDialogsByType(typeof(WorkSchedule), tcReport.object_id,
                            en_VisibleType.ForList);
                        break;
                    case en_WTReportObject.enWTRPerson:
                        temp = getVisibleNameForDialogsByType(typeof(User), tcReport.object_id, en_VisibleType.ForList);
                        break;
                    case en_WTReportObject.enWTRPosition:
                        temp = getVisibleNameForDialogsByType(typeof(Post), tcReport.object_id, en_VisibleType.ForList);
                        break;
                }

                return temp;
            }

        }

		public DatabaseObject Entity
		{
			get
			{
				// Null for the same codes for which EntityName is null.
				DatabaseObject entity = null;
				switch (this.tcReport.object_type)
				{
					case en_WTReportObject.enWTRDept:
						entity = getEntityByType(typeof (Department), this.tcReport.object_id);
						break;
					case en_WTReportObject.enWTRSchedule:
						entity = getEntityByType(typeof (WorkSchedule), this.tcReport.object_id);
						break;
					case en_WTReportObject.enWTRPerson:
						entity = getEntityByType(typeof (User), this.tcReport.object_id);
						break;
					case en_WTReportObject.enWTRPosition:
						entity = getEntityByType(typeof (Post), this.tcReport.object_id);
						break;
				}
				return entity;
			}
		}

		/// <summary>
		/// тип отчета
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public int ReportTypeId
		{
			get{return (int)tcReport.type;}
			set{tcReport.type = (en_TimeControlReportType)value;}
		}

		public string ReportTypeName
		{
			get{return Utils.GetResourceByEnum(tcReport.type);}
		}

		/// <summary>
		/// тип отчета
		/// </summary>
		public en_TimeControlReportType ReportType
		{
			get {return tcReport.type;}
			set	{tcReport.type=value;}
		}

		/// <summary>
		/// сериализованная информация о фильтре 
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public string DescriptionXML
		{
			get
			{
				return SerializedObject.ToSerializedString(tcParams);
			}
			set
			{
				// Any failure, whether unreadable text or a different stored type, falls back to
				// default settings instead of throwing; an empty string also gives defaults.
				if (value != "")
					try
					{
						tcParams=(TimeControlParams)SerializedObject.DeserializeFrom(value);
					}
					catch
					{
						tcParams = new TimeControlParams();
					}
				else
					tcParams = new TimeControlParams();
			}
		}

		public TimeControlParams Params
		{
			// Returns the live object, so changes made through it also change what DescriptionXML
			// produces.
			get {return tcParams;}
		}

		#endregion properties


		#region методы

		/// <summary>
		/// Запрашиваем данные для формирования отчета
		/// </summary>
		public OperationResult MakeReport()
		{
			// эта функция как аргумент принмает преобразованный DateTime
			cl_TimeControlResource wt_reporter = new cl_TimeControlResource(model, this.QueryTimeout);

			// Fixed values set on every call; only the dates come from the template.
			this.tcReport.absenceTypeId = -1;
			this.tcReport.day_time_filtering = false;
			this.tcReport.interval_type = en_WTReportInterval.enWTRUptoDate;
			// Reading DateFrom and DateTo recalculates relative periods, so a CurrentDay template
			// reports on the day MakeReport runs, not the day it was saved.
			this.tcReport.dateBegin = this.DateFrom;
			this.tcReport.dateEnd = this.DateTo;

			wt_reporter.Settings = this.tcParams;
			OperationResult result = wt_reporter.MakeReport(this.tcReport);
			// Replaced with the reporter's rows whatever the outcome, so the previous report's
			// rows are not kept after a call.
			this.reportResult = wt_reporter.Result;
			return result;
		}

		/// <summary>
		/// Строки последнего построенного отчета (cl_TimeControlResource.WorkTimeRecord)
		/// </summary>
		public System.Collections.ArrayList ReportResult
		{
			get { return reportResult; }
		}

		/// <summary>
		/// Проверка корректности.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			OperationResult res = base.CheckSelf ();
			
			return res;
		}

		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string ret = base.GetDifferenceString (oldObject);
			WorkTimeReportTemplate old = oldObject as WorkTimeReportTemplate;
			if (old!=null)
			{
				// Settings are compared by their serialized text, and only placeholder values are
				// shown in the message.
				if (this.DescriptionXML != old.DescriptionXML)
				{
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Params,"...","...");
				}

				if (this.EntityTypeName != old.EntityTypeName)
				{
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_EntityTypeName,old.EntityTypeName,this.EntityTypeName);
				}

				// Compares the resolved display names, so changing to a different id that has the
				// same name is not reported.
				if (this.EntityName != old.EntityName)
				{
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_EntityName,old.EntityName,this.EntityName);
				}

				if (this.ReportTypeName != old.ReportTypeName)
				{
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_ReportTypeName,old.ReportTypeName,this.ReportTypeName);
				}
			}

			return ret;
		}
        
		/// <summary>
		/// глубокий клон
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			WorkTimeReportTemplate clone = base.Clone() as WorkTimeReportTemplate;

			if ( clone == null )
				return clone;

			// Copies the report kind, target type and id set on this template.
			clone.tcReport=this.tcReport;
			// A serialization round trip gives the clone its own settings; if the text is empty,
			// the clone keeps the defaults its constructor created. Report rows are not copied.
			if (DescriptionXML != "")
				clone.tcParams = (TimeControlParams)SerializedObject.DeserializeFrom(DescriptionXML); 
            
			return clone;
		}
		#endregion конец: методы
	}
}
