using System;
using ConfigurationManager = Microsoft.Practices.EnterpriseLibrary.Configuration.ConfigurationManager;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using Pribeza.Quest2.CommonLibrary.Classes;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Interface;



namespace Pribeza.Quest2.WorkStation
{
	public class WSContext
	{
		
		/// <summary>
		/// Хранит имя хоста на котором запущен WS
		/// </summary>
		static string hostName= Dns.GetHostName();

		/// <summary>
		/// Хранит имя хоста на котором запущен WS
		/// </summary>
		public static string HostName 
		{
			get
			{
				return hostName;
			}
		}
		/// <summary>
		/// Хранит время запуска WS
		/// </summary>
		static DateTime startTime = DateTime.Now;

		/// <summary>
		/// Хранит время запуска WS
		/// </summary>
		public static DateTime StartTime 
		{
			get
			{
				return startTime;
			}
		}

		/// <summary>
		/// Содержит логин текущего оператора
		/// </summary>
		static string operatorLogin=null;

		/// <summary>
		/// Содержит логин текущего оператора
		/// </summary>
		public static string OperatorLogin 
		{
			get 
			{
				return operatorLogin;
			}
			set 
			{
				operatorLogin = value;
			}
		}

		static SBLPinging sbl_pinging=null;
		
		
		/// <summary>
		/// Содержит текущий ID оператора
		/// </summary>
		static int operatorID=-1;

		/// <summary>
		/// Содержит текущий ID оператора
		/// </summary>
		public static int OperatorID
		{
			get 
			{
				return operatorID;
			}
			set 
			{
				operatorID = value;
			}
		}

		/// <summary>
		/// Текущий оператор
		/// </summary>
		public static Operator Operator 
		{
			get 
			{
				return wsModel.GetDatabaseObjectByID(typeof(Operator), operatorID) as
					Operator;
			}
		}

		/// <summary>
		/// Роль текущего оператора
		/// </summary>
		public static Role Role 
		{
			get
			{
				Operator op = Operator;
				return op==null?
					null:
					op.MyRole;
			}
		}
		/// <summary>
		/// Указывает на то что контекст инициализирован.
		/// </summary>
		protected static bool initialized = false;

		/// <summary>
		/// Указывает на то что контекст инициализирован.
		/// </summary>
		public static bool Initialized 
		{
			get 
			{
				return initialized;
			}
		}

		/// <summary>
		/// Обʸртка к серверу содержит только те функции которые перекрыты для определенных условий
		/// </summary>
		public static ILogicServerForWorkStation LSforWS = null;

		/// <summary>
		/// Настройки задач
		/// </summary>
		public static TaskConfig taskConfig = null; 

		//КОНКРЕТНАЯ КОНФИГУРАЦИЯ БЕЗ ЗАГРУЗКИ ИЗ АПРИОРИ
		#region КОНКРЕТНАЯ КОНФИГУРАЦИЯ
		
		/// <summary>
		/// Мобильная модель
		/// </summary>
		public static WSModel wsModel=new WSModel();
		
		/// <summary>
		/// Ресурс сообщений
		/// </summary>
		public static __WSMessageResource wsResourse = new __WSMessageResource();

		/// <summary>
		/// конфигурационные данные десктопа обоих форм.
		/// </summary>
		public static DesktopData desktopData=null;

		/// <summary>
		/// конфигурационные данные для логирования формы входа в систему.
		/// </summary>
		public static LoginData loginData=null;

			
		/// <summary>
		/// конфигурационные данные для блока мониторинга
		/// </summary>
		public static MonitoringData monitoringData = null;
			
		/// <summary>
		/// конфигурационные данные для языкового блока.
		/// </summary>
		public static LanguageData configData=null;

		/// <summary>
		/// Ссылка на main форму исполнительского варианта WS
		/// </summary>
		public static formMain formMainExec =null;


		/// <summary>
		/// поток мониторинга событий
		/// </summary>
		public static EventRequestThread  eventRequestThread=null;
		#endregion

		#region Методы статического класса

		
		static int lastEventID = -1;

		/// <summary>
		/// Сред. пер. 
		/// </summary>
		public static int LastEventID
		{
			get { return lastEventID; }
			set { lastEventID = value; }
		}

					
		

		public static void BeforeInit()
		{
			initialized = false;
			try
			{
				//инициализация  конфигурации культуры
				configData=(LanguageData)ConfigurationManager.GetConfiguration("languageConfiguration");
						
				SetCurrentThreadCulture(configData.Culture);
						
				//инициализация  конфигурации  основных форм
				desktopData=(DesktopData)ConfigurationManager.GetConfiguration("desktopConfiguration");
				loginData=(LoginData)ConfigurationManager.GetConfiguration("loginConfiguration");
				monitoringData  = (MonitoringData)ConfigurationManager.
					GetConfiguration("monitoringConfiguration");

				initialized = true;
			}
			catch(Exception e)
			{
				Quest2Logger.Write(e);
			}
		}

		/// <summary>
		/// Настраивает контекст приложения.
		/// </summary>
		public static bool Init()
		{
			
			bool res = false;
					
			object server = Utils.FindServer(typeof(ILogicServerForWorkStation));
			if (server != null)
			{
				
				LSforWS=new WrapperLSforWS (server as ILogicServerForWorkStation);
				res = true;
			}
			
			return res;
		}
				
		/// <summary>
		/// Запускает пингование СБЛ
		/// </summary>
		/// <param name="period">интервал пингования.</param>
		public static bool StartSBLPinging(int period)
		{
			
			sbl_pinging =new SBLPinging(LSforWS, period, "SBLPinging - поток пингования СБЛ");
			sbl_pinging.Start();
			return true;
		}

		/// <summary>
		/// Запускает опрос с определенным интервалом запросов на сервер, с последующим обновлением модели
		/// </summary>
		public static bool StartEventRequest()
		{
			eventRequestThread = new EventRequestThread(
				new DEventRequest(wsModel.LoadEventByRequest),
				"EventRequestThread - поток обновления модели");

			eventRequestThread.TimeoutPeriod = monitoringData.MonitoringRequestIntrval;
			eventRequestThread.Start();
				
			return true;
		}


		/// <summary>
		/// Закрывает WS не зависимо от того, что пытется естановить res
		/// </summary>
		/// <param name="res">Причина закрытия</param>
		public static void CloseWS(OperationResult res)
		{
			if (!res)// если принудительное завершение
			{
				formMainExec.ShowMessageBox(res.Text);
			}
			
			formMainExec.Close();

		}
		
		/// <summary>
		/// Загружает модель из ActiveCache
		/// </summary>
		public static bool LoadModel(DLoadSystem dLoadSystem)
		{
			return wsModel.LoadLists(dLoadSystem);
		}

		/// <summary>
		/// Загружает настройки с сервера
		/// </summary>
		/// <returns></returns>
		public static bool LoadConfig()
		{
			bool res = false;
			try
			{
				string serData;
				if (LSforWS.GetSerializedObjectByType(typeof (TaskConfig), out serData))
				{
					taskConfig =
						(TaskConfig) SerializedObject.DeserializeFrom
						(serData);
					//проверяем пользователя
					Operator op =
						wsModel.GetDatabaseObjectByID(typeof (Operator),
						operatorID) as Operator;
					if (op == null)
					{
						res = false;
						taskConfig.Clear();
						return res;
					}
					Role opRole =
						wsModel.GetDatabaseObjectByID(typeof (Role),
						op.RoleID) as Role;

					if (opRole == null)
						taskConfig.Clear();
					else
					{
						taskConfig.CleanUp(opRole);
					}
					
					res = true;
				}
			}
			catch (Exception e)
			{
				Quest2Logger.Write(e);	
			}
			return res;
		}
			
		/// <summary>
		/// Устанавливает текущую культуру
		/// </summary>
		/// <param name="culture">хранит id отображаемой культуры</param>
		public static void SetCurrentThreadCulture(string culture)
		{
			
			Thread.CurrentThread.CurrentUICulture=new CultureInfo(culture);
			
		}


		
		
		/// <summary>
		/// Закрывает все потоки
		/// </summary>
		public static void ShutDown()
		{
			if (eventRequestThread != null)
				eventRequestThread.Dispose();
		
			if (sbl_pinging!=null)
				sbl_pinging.Dispose();
		}
		
		public static void ThreadCulture(string culture)
		{
		
		}
		#region Не юзанные методы
		public static void SetListOfSupportedCultures()
		{
			
		} 
		#endregion
		#endregion
	}
}
