/*
 * Wraps an operation's outcome as a success flag, an OperationResultType, a StoredProcResult code
 * and display text, which callers read through ToString. Each constructor starts from the field
 * defaults and overwrites only some of them. The type-based constructor looks up localized text,
 * and the bool and message forms choose between a supplied message and a stock string. The
 * exception form turns an exception whose first message line names a StoredProcResult member into
 * formatted text. Instances convert implicitly to bool through Result, so they can be tested
 * directly in conditions.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary
{
	[Serializable]
	public class OperationResult
	{
        /// <summary>
        /// Constructors that don't overwrite these keep them, so a failure built from a string, an
        /// exception or a false flag still reports type OK with stored-procedure code Unknown and
        /// result false.
        /// </summary>
        private OperationResultType type = OperationResultType.OK;
		private StoredProcResult spResultType = StoredProcResult.UnknownStoredProcResult;
        private bool result = false;
        #region Properties
        public StoredProcResult StoredProcResultType 
        {
            get {  return spResultType; }
        }

        public string Text
        {
            get { return text; }
        }

        public OperationResultType ResultType
        {
            get { return type; }
        }

        #endregion
        /// <summary>
        /// This initializer is declared after the properties, but it runs before every constructor
        /// body. Any path that never assigns text therefore reports the generic error string.
        /// </summary>
        string text = CommonLibraryContext.lsResourse.OperationResultError;

        /// <summary>
        /// Maps a result type to its string from the logger resource wrapper. OK gives the stock
        /// done string rather than an error text.
        /// </summary>
        public static string GetOperationResultTypeString(OperationResultType operationResultType)
        {
            switch (operationResultType)
            {
                case OperationResultType.OK: 
                    return CommonLibraryContext.lsResourse.OperationResultDone;

                case OperationResultType.EmptyDataReader:
                    return CommonLibraryContext.lsResourse.OperationResultType_EmptyDataReader;
                case OperationResultType.EmptyXMLData:
                    return CommonLibraryContext.lsResourse.OperationResultType_EmptyXMLData;
                case OperationResultType.NoReturnOutputProp:
                    return CommonLibraryContext.lsResourse.OperationResultType_NoReturnOutputProp;
                case OperationResultType.SBLIsntFound:
                    return CommonLibraryContext.lsResourse.OperationResultType_SBLIsntFound;
                case OperationResultType.DBIsntFound:
                    return CommonLibraryContext.lsResourse.OperationResultType_DBIsntFound;
                case OperationResultType.DBError:
                    return CommonLibraryContext.lsResourse.OperationResultType_DBError;
                case OperationResultType.XLS_COMInitError:
                    return CommonLibraryContext.lsResourse.OperationResultType_XLS_COMInitError;
                case OperationResultType.XLS_ExcelInitError:
                    return CommonLibraryContext.lsResourse.OperationResultType_ExcelInitError;
                case OperationResultType.WTR_ReportDoesntIncludeUser:
                    return CommonLibraryContext.lsResourse.OperationResultType_WTR_ReportDoesntIncludeUser;
                case OperationResultType.DSDisconnect:
                    return CommonLibraryContext.lsResourse.OperationResultType_DSDisconnect; 
                case OperationResultType.IncorrectComponentVersion:
                    return CommonLibraryContext.lsResourse.OperationResultType_IncorrectComponentVersion; 
                case OperationResultType.SBLNotInitialized:
                    return CommonLibraryContext.lsResourse.OperationResultType_SBLNotInitialized;
                case OperationResultType.WSCountExhausted:
                    return CommonLibraryContext.lsResourse.OperationResultType_WSCountExhausted;
                case OperationResultType.LicenceCountExhausted:
                    return CommonLibraryContext.lsResourse.OperationResultType_LicenceCountExhausted;
                case OperationResultType.InternalError:
                    return CommonLibraryContext.lsResourse.OperationResultType_InternalError; 
                case OperationResultType.DBDataIncorrectByLicence:
                    return CommonLibraryContext.lsResourse.OperationResultType_DBDataIncorrectByLicence; 
                case OperationResultType.CommunicateWithDeviceIsLimitedByTrial:
                    return CommonLibraryContext.lsResourse.OperationResultType_CommunicateWithDeviceIsLimitedByTrial; 
                case OperationResultType.HaspDoesntPresent:
                    return CommonLibraryContext.lsResourse.OperationResultType_HaspDoesntPresent; 
                case OperationResultType.HaspOrLicenceHasBeenChanged:
                    return CommonLibraryContext.lsResourse.OperationResultType_HaspOrLicenceHasBeenChanged; 
                case OperationResultType.TryToStartSecondInstans:
                    return CommonLibraryContext.lsResourse.OperationResultType_TryToStartSecondInstans; 
                case OperationResultType.HaspKeyDoesntCorrect:
                    return CommonLibraryContext.lsResourse.OperationResultType_HaspKeyDoesntCorrect; 
                case OperationResultType.HaspKeyVersionDoesntCorrect:
                    return CommonLibraryContext.lsResourse.OperationResultType_HaspKeyVersionDoesntCorrect; 
                case OperationResultType.DBErrorPartitial:
                    return CommonLibraryContext.lsResourse.OperationResultType_DBErrorPartitial; 
                case OperationResultType.OperationIsLimitedByLicense:
                    return CommonLibraryContext.lsResourse.OperationResultType_OperationIsLimitedByLicense; 
                case OperationResultType.CommunicateWithDeviceConfigIsntCorrectByLicence:
                    return CommonLibraryContext.lsResourse.OperationResultType_CommunicateWithDeviceConfigIsntCorrectByLicence; 
                // A value without a case returns the output of ToString(). For a number with no
                // enum member, that output is its digits.
                default:
                    return operationResultType.ToString();
            }
        }

        /// <summary>
        /// Result is forced to false even for OperationResultType.OK, so new
        /// OperationResult(OperationResultType.OK) carries the done text yet converts to false.
        /// </summary>
        public OperationResult(OperationResultType operationResultType)
		{
            type = operationResultType;
            result = false;
            text = GetOperationResultTypeString(operationResultType);
		}

		/// <summary>
		/// Only true changes anything: result becomes true and text becomes the done string. With
		/// false, every field keeps its default, so the text is the generic error string and the
		/// type is still OK.
		/// </summary>
		public OperationResult(bool result)
		{
			if(result)
			{
                this.result = true;
                this.text = CommonLibraryContext.lsResourse.OperationResultDone;
			}
		}

		/// <summary>
		/// A non-empty message always wins. A null or empty message falls back to the done string
		/// on success and to the generic error string on failure: (false, "") gives the error text,
		/// while (true, null) gives the done text.
		/// </summary>
		public OperationResult(bool result, string message)
		{
			if(result)
			{
                this.result = true;
                if (message != null &&  message != "")
                {
                    text = message;
                }
                else
                {
                    this.text = CommonLibraryContext.lsResourse.OperationResultDone;
                }
			}
			else
			{
                if (message != null && message != "")
                {
                    text = message;
                }
			}
		}

        /// <summary>
        /// Runs the (bool, string) constructor first and then overwrites only the type. The text is
        /// not re-derived from operationResultType, so the supplied message or its fallback stays.
        /// </summary>
        public OperationResult(bool result, OperationResultType operationResultType, string message)
            : this(result, message)
        {
            this.type = operationResultType;
        }

		/// <summary>
		/// On every path here, result stays false and type stays OK. Only text changes, and
		/// spResultType too when the message names a code.
		/// </summary>
		public OperationResult(System.Exception ex)
		{
            // Cuts the message at its first CRLF so that only the first line is compared with the
            // code names. For example, "SetError_NotExist\r\nmore" becomes "SetError_NotExist".
            int id = ex.Message.IndexOf("\r\n", 0, ex.Message.Length);
            String exMessage = ex.Message;

            if (id > -1) 
            {
                exMessage = exMessage.Remove(id, exMessage.Length - id);
            }

			// Enum.IsDefined with a string matches member names exactly and case-sensitively, so
			// "setError_NotExist" or the digits "6" fall to the else branch. For
			// "SetError_NotExist", Enum.Parse gives code 6, and the matching case below formats
			// its resource string.
			if(Enum.IsDefined(typeof(StoredProcResult), exMessage))
			{
				spResultType = (StoredProcResult)Enum.Parse(typeof(StoredProcResult), exMessage);
				// Codes with no formatting case here, namely GetError_NotExist, NoRights, Unknown
				// and UnknownStoredProcResult, keep the generic error text. spResultType still
				// records them.
				switch(spResultType)
				{
					// OperationResult(bool) - Constructor exists to avoid error message like:
					// ERROR: "StoredProc_GetError_NotExist" code of error
					case StoredProcResult.GetError_NotExist:
						break;
					case StoredProcResult.NotYetSupported:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_NotYetSupported);
						break;
					case StoredProcResult.Obsolete:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_Obsolete);
						break;
					case StoredProcResult.RemoveError_NotExist:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_RemoveError_NotExist);
						break;
					case StoredProcResult.AddError_NoLinkedEntity:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_AddError_NoLinkedEntity);
						break;
					case StoredProcResult.SetError_NoLinkedEntity:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_SetError_NoLinkedEntity);
						break;
					case StoredProcResult.RemoveError_LinkedEntity:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_RemoveError_LinkedEntity);
						break;
					case StoredProcResult.SetError_NotExist:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_SetError_NotExist);
						break;
					case StoredProcResult.SetError_IncorrectData:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_SetError_IncorrectData);
						break;
					case StoredProcResult.AddController_QuestError_ControllerExist:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_AddController_QuestError_ControllerExist);
						break;
					case StoredProcResult.AddDeviceError_DeviceExist:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_AddDeviceError_DeviceExist);
						break;
					case StoredProcResult.AddPassageWindowLimitError:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_AddPassageWindowLimitError);
						break;
					case StoredProcResult.PassageWindowItemNotExistsError:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_PassageWindowItemNotExistsError);
						break;
					case StoredProcResult.CheckDBVersion_INCORRECT:
						text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.StoredProc_CheckDBVersion_INCORRECT);
						break;
                    case StoredProcResult.AddOperator_QuestError_LoginExist:
                        text = CommonLibraryContext.lsResourse.OperationResultStoredProcException(CommonLibraryContext.lsResourse.AddOperator_QuestError_LoginExist);
                        break;
				}//switch
			}
			else
			{
                // Wraps the whole original message, not the trimmed first line, in the resource's
                // exception format.
                text = CommonLibraryContext.lsResourse.OperationResultException(ex.Message);
			}
		}

		/// <summary>
		/// Stores errMessage as given, including null or empty, and leaves result false and type
		/// OK. ToString then returns that same value.
		/// </summary>
		public OperationResult(string errMessage)
		{
			text = errMessage;
		}

		public bool Result
		{
			get
			{
				return result;
			}
		}

		/// <summary>
		/// Returns the display text chosen at construction, not the type or the stored-procedure
		/// code.
		/// </summary>
		public override string ToString()
		{
			return text;
		}

		/// <summary>
		/// Lets an instance stand where a bool is expected by returning Result. Converting a null
		/// reference throws NullReferenceException, because op is dereferenced.
		/// </summary>
		public static implicit operator bool(OperationResult op)
		{
			return op.Result;
		}
	}
}
