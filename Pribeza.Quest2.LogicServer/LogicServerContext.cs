/*
 * Holds the logic server's process-wide state in static fields and starts it up in a fixed order
 * through Initialize. A named mutex blocks a second instance, the HASP licence is read and a
 * thread is started to re-check it, configuration sections are loaded, the database version is
 * checked, the model caches its lists, remoting services are registered by licence, the device
 * manager mediator starts and an event polling thread is launched. Later steps read fields set by
 * earlier ones, so the order in Initialize matters. Most failures go to StopLogicServer, which may
 * record a stop event and then calls the loader's delegate. shutDown stops threads, mediators,
 * timers and the database connection.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.DatabaseProvider;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.LogicServer.ConfigData;
using Pribeza.Quest2.LogicCommon;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Pribeza.Quest2.CommonLibrary.Interface;


namespace Pribeza.Quest2.LogicServer
{/// <summary>
  /// Контекст сервиса логической логики
  /// </summary>
  [System.CLSCompliant(true)]
  public abstract class LogicServerContext
  {
    /// <summary>
    /// Filled from the HASP key by Init_Licence. It is declared before idp, and static initializers
    /// run in textual order, so the provider receives this instance rather than null.
    /// </summary>
    private static LicenceDescrition licence = new LicenceDescrition();
    private static bool initialized = false;

    public static LicenceDescrition Licence
    {
      get { return licence; }
    }

    public static bool Initialized
    {
      get { return initialized; }
    }

    /// <summary>
    /// Shared database provider: every save and read in this class goes through it, and shutDown
    /// closes its connection.
    /// </summary>
    public static IDatabaseProvider idp = new SQLDatabaseProvider(licence);// Провайдер связи с А

    public static DeviceManagerMediator dmMediator = null; // Медиатор ядра

    public static LSModel model = null;// Модель

    public static CommonLogicRequestThread haspMonitoring = null;// Поток проверки хаспа

    public static DCommonLogicServerStop stopServiceDelegat = null;// Делегат для остановки сервера логики

    /// <summary>
    /// Set by Init_Model to the ID of the first BusinessLogicalServer in the model, and stays -1 if
    /// that step is not reached. StopLogicServer uses it as the entity of the stop event.
    /// </summary>
    public static int id = -1; // идентификатор текущей логики

    public static VersionComponentsData versionComponentsData = new VersionComponentsData();// версии компонентов

    public static PingingComponentsData pingingComponentsData = new PingingComponentsData();

    public static WSMediator wsMediator = null;// Медиатор для WS

    /// <summary>
    /// Created only for trial licences. It fires once, 30 minutes after Init_Licence, and then
    /// calls dmMediator.ShutDownTrial.
    /// </summary>
    private static System.Timers.Timer trialTimer = null;

    public static DatabaseObjectList eventKindListForES = new DatabaseObjectList(typeof(Link_EventTypeAndSubEventType));

    private static bool mfc_inited = false; // признак инициализации mfc

    /// <summary>
    /// Kept in a static field so the named mutex created in Initialize stays owned for the life of
    /// the process.
    /// </summary>
    private static Mutex presentFlag = null;// Мьютекс присутствия

    /// <summary>
    /// Upper-cased once so ValidateDSCount can compare it with upper-cased device server host
    /// names.
    /// </summary>
    private static string hostName = Dns.GetHostName().ToUpper();
    public static string HostName
    {
      get { return LogicServerContext.hostName; }
    }

    /// <summary>
    /// Initialize overwrites this with an address string from DNS, and ValidateDSCount compares
    /// device server hosts against it.
    /// </summary>
    private static string hostIP = Dns.GetHostName().ToUpper();
    public static string HostIP
    {
      get { return LogicServerContext.hostIP; }
    }
    public static MonitoringData monitoringData = null;// Данные о конфигурации мониторинга

    public static EventRequestThread eventRequestThread = null;
    /// <summary>
    /// Seeded by Init_MonitoringConfig from the database's MaxEventID; it is -1 until then.
    /// </summary>
    private static int lastEventID = -1;
    public static int LastEventID
    {
      get { return LogicServerContext.lastEventID; }
      set { LogicServerContext.lastEventID = value; }
    }

    /// <summary>
    /// Инициализация конфигурации пингуемых компонент
    /// </summary>
    /// <returns></returns>
    public static OperationResult Init_PingingComponentsConfig()
    {
      try
      {
        // If reading fails, the default PingingComponentsData from the field initializer stays in
        // place, the exception is logged, and the false result stops the Initialize chain.
        pingingComponentsData = (PingingComponentsData)ConfigurationManager.GetConfiguration("pingingComponentsConfiguration");
      }
      catch (System.Exception excp)
      {
        Quest2Logger.Write(excp);
        return new OperationResult(false);
      }
      return new OperationResult(true);
    }

    /// <summary>
    /// Инициализация конфигурации версий сервисов
    /// </summary>
    /// <returns></returns>
    public static OperationResult Init_VersionComponentsConfig()
    {
      try
      {
        // As with the pinging data, the default VersionComponentsData stays if reading fails.
        // DBVerify reads VersionDB from whatever object is here.
        versionComponentsData = (VersionComponentsData)ConfigurationManager.GetConfiguration("versionComponentsConfiguration");
      }
      catch (System.Exception excp)
      {
        Quest2Logger.Write(excp);
        return new OperationResult(false);
      }
      return new OperationResult(true);
    }

    /// <summary>
    /// Инициализация конфигурации Мониторинга
    /// </summary>
    /// <returns></returns>
    public static OperationResult Init_MonitoringConfig()
    {
      try
      {
        // Unlike the other two sections, monitoringData has no default, so StartEventRequest
        // depends on this read having succeeded.
        monitoringData = (MonitoringData)ConfigurationManager.GetConfiguration("monitoringConfiguration");
      }
      catch (System.Exception excp)
      {
        Quest2Logger.Write(excp);
        return new OperationResult(false);
      }

      // After the section loads, the database's authorization info supplies the highest stored
      // event ID, which becomes LastEventID. A false result from the provider fails the step.
      AuthorizationInfo authInfo = new AuthorizationInfo();
      if ((bool)idp.GetAuthorizationInfo(ref authInfo))
      {

        lastEventID = authInfo.MaxEventID;
        return new OperationResult(true);
      }
      else
        return new OperationResult(false);

    }

    /// <summary>
    /// Проверка версии АБД
    /// </summary>
    /// <returns></returns>
    private static OperationResult DBVerify()
    {
      VersionComponent DBVersion = new VersionComponent();
      OperationResult opResult = null;
      try
      {
        // Exceptions from the provider become a failed OperationResult, so the check below handles
        // both cases the same way.
        opResult = idp.GetDbVersion(ref DBVersion);
      }
      catch (System.Exception excp)
      {
        opResult = new OperationResult(excp);
      }

      if (!opResult)
      {
        // A NoRights failure is returned without logging; any other failure is logged first.
        if (opResult.StoredProcResultType != StoredProcResult.NoRights)
          Quest2Logger.Write(opResult.Text, LogEventType.Error);
        return opResult;
      }

      // The database version must match VersionDB from versionComponentsData. On a mismatch the
      // same message is both logged and returned as the failure text.
      if (!DBVersion.IsEqualVersionNumber(versionComponentsData.VersionDB))
      {
        Quest2Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_DB(DBVersion.Description, versionComponentsData.VersionDB.Description), LogEventType.Error);
        return new OperationResult(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_DB(DBVersion.Description, versionComponentsData.VersionDB.Description));
      }
      return opResult;
    }

    /// <summary>
    /// Инициализация модели.
    /// Кэширование данных.
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_Model()
    {
      model = new LSModel();
      // Установка модели провайдера
      idp.SetModel(model);

      // Кэширование списков
      OperationResult opResult = model.LoadLists();

      // A LicenceCheckTrialDSNumberFailed result is logged but does not stop start-up; the device
      // server limit is checked again by ValidateDSCount in Init_DMMediator. Any other failure
      // ends this step here.
      if (!opResult)
      {
        Quest2Logger.Write(opResult.Text, LogEventType.Error);
        if (opResult.ResultType != OperationResultType.LicenceCheckTrialDSNumberFailed)
          return opResult;
      }

      DatabaseObjectList serverList = model.GetDatabaseObjectList(typeof(BusinessLogicalServer));

      if (serverList == null)
        return new OperationResult(false);
      // Only the first server in the list is used. A missing list, or a first entry that is not a
      // BusinessLogicalServer, fails the step and leaves id unchanged.
      BusinessLogicalServer server = serverList.GetByIndex(0) as BusinessLogicalServer;

      if (server == null)
        return new OperationResult(false);

      id = server.ID;

      return new OperationResult(true);
    }

    /// <summary>
    /// Инициализация медиатора ядра
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_DMMediator()
    {
      // Uses the running executable's config file path. The mediator also receives the model
      // loaded by Init_Model, so this step must come after it.
      string appConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; // <exe>.config, also under mono-service

      dmMediator = new DeviceManagerMediator(appConfig, model, versionComponentsData, Licence, HostName);
      // When the device server limit is exceeded, the mediator is put into trial shutdown at once,
      // yet the step still reports success.
      if (!(bool)ValidateDSCount())
        dmMediator.ShutDownTrial();
      return new OperationResult(dmMediator != null);
    }

    /// <summary>
    /// Инициализация медиатора WS
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_WSMediator()
    {
      // haspMonitoring is created in Init_Licence, so this must run after it. The mediator
      // receives a delegate for forcing an immediate key check, plus the ping period from the
      // pinging data loaded just before.
      wsMediator = new WSMediator(
        pingingComponentsData.PeriodPinging, Licence, new DCheckHaspImmediatelly(haspMonitoring.CheckHaspImmediatelly));

      return new OperationResult(true);
    }

    /// <summary>
    /// Инициализация удаленного доступа
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_Remouting()
    {
      string appConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; // <exe>.config, also under mono-service
      // Channels and other remoting settings come from the same executable config file.
      RemotingConfiguration.Configure(appConfig);

      // Each integration endpoint is published only when the licence allows it. Singleton mode
      // means one server object answers all clients of that URI.
      if (Licence.IsIntegration_VN_Accessible())
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(LSforES),
                                                           "LSforESuri",
                                                           WellKnownObjectMode.Singleton);

      if (Licence.IsIntegration_LanviTo_Accessible())
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(LSforLanviTo),
                                                           "LSforLanviTouri",
                                                           WellKnownObjectMode.Singleton);
      return new OperationResult(true);
    }

    /// <summary>
    /// Инициализация списка типов событий для ES
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_EventKindListForES()
    {
      // Clearing first keeps a repeated call from adding duplicates. The list ends with one link
      // per value of CommonConst.EventKindES.
      eventKindListForES.Clear();
      foreach (int eventKind in Enum.GetValues(typeof(CommonConst.EventKindES)))
        eventKindListForES.Add(new Link_EventTypeAndSubEventType(eventKind));
      return new OperationResult(true);
    }

    /// <summary>
    /// Counts device servers on other hosts against the licence limit. Example: with a limit of 2
    /// and four servers listed, one of them on this host, 4 &gt; 2 so the loop runs, counts three
    /// remote servers, and fails because 3 &gt; 2. With a limit of 0, any server whose host is
    /// neither this name nor hostIP fails the check. A negative limit passes every list.
    /// </summary>
    private static OperationResult ValidateDSCount()
    {
      DatabaseObjectList DSList = model.GetDatabaseObjectList(typeof(DeviceServer));
      if (licence.DSNumber > 0 && DSList.Count > licence.DSNumber)
      {
        int num = 0;
        foreach (DeviceServer at in DSList)
        {
          // A server counts as local when its upper-cased host equals the machine name or the
          // address stored in hostIP.
          if (at != null && (at.Detail.host.ToUpper() != HostName && at.Detail.host.ToUpper() != HostIP))
            num++;
        }
        if (num > licence.DSNumber)
          return new OperationResult(OperationResultType.LicenceCheckTrialDSNumberFailed);
      }
      else if (licence.DSNumber == 0)
      {
        for (int i = DSList.Count - 1; i > -1; i--)
        {
          DeviceServer at = DSList[i] as DeviceServer;
          if (at != null && (at.Detail.host.ToUpper() != HostName && at.Detail.host.ToUpper() != HostIP))
            return new OperationResult(OperationResultType.LicenceCheckTrialDSNumberFailed);
        }
      }
      return new OperationResult(true);

    }

    /// <summary>
    /// Инициализация лицензии
    /// </summary>
    /// <returns></returns>
    private static OperationResult Init_Licence()
    {
      try
      {
        // The key is read into the shared licence object that idp and the mediators were given. An
        // exception from the native side is logged and returned as a failure.
        OperationResult opResult = GetLicenceFromHasp(licence);
        if (!opResult)
          return opResult;
      }
      catch (Exception excp)
      {
        Quest2Logger.Write(excp);
        return new OperationResult(excp);
      }

      if (Licence.LicenceType == LicenceDescrition.en_Type.Trial)
      {
        trialTimer = new System.Timers.Timer();
        // With AutoReset false, the timer makes a single 1,800,000 ms run before the trial
        // shutdown.
        trialTimer.Interval = 30 * 60 * 1000; //30 min
        trialTimer.AutoReset = false;
        trialTimer.Elapsed += new System.Timers.ElapsedEventHandler(timerLogicService_Elapsed);
        trialTimer.Enabled = true;
        trialTimer.Start();
      }

      // The thread is handed CheckHasp as its request and StopLogicServer as its stop callback.
      // Init_WSMediator later takes its CheckHaspImmediatelly method, so the thread must exist
      // before that step.
      haspMonitoring = new CommonLogicRequestThread(
        new DLogicServerStop(StopLogicServer),
        new DCommonLogicRequest(CheckHasp),
        "CommonLogicRequestThread - поток контроля хасп ключа"
        );
      haspMonitoring.Start();

      return new OperationResult(true);
    }


    /// <summary>
    /// Процедура останова сервера логики
    /// </summary>
    private static void StopLogicServer(OperationResultType reason)
    {
      // Only the two licence failures write a ServiceStop event for this logic server to the
      // database. Any other reason, including the Ok passed after an exception in Initialize, goes
      // straight to the loader's delegate.
      if (reason == OperationResultType.LicenceCheckHaspIDFailed || reason == OperationResultType.LicenceCheckPCIDFailed)
      {
        Event ev = new Event(EventTypeEnum.Service, SubEventTypeEnum.ServiceStop, model);
        ev.SetEntity(Event.en_EntityType.ServerLogic, id);

        idp.AddDatabaseObject(ev);
      }
      if (stopServiceDelegat != null)
        stopServiceDelegat();

    }

    /// <summary>
    /// Runs on a timer thread when the trial period ends and uses the dmMediator set by
    /// Init_DMMediator.
    /// </summary>
    private static void timerLogicService_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      dmMediator.ShutDownTrial();
    }

    /// <summary>
    /// Инициализация
    /// </summary>
    /// <returns></returns>
    public static OperationResult Initialize(DCommonLogicServerStop loaderDelegate)
    {

      // попытка создать объект Mutex с конкретным именем
      if (presentFlag == null)
      {
        //переменная-флаг
        bool presentFlagCreated = false;
        try
        {
          // With initiallyOwned set to true, the mutex is taken at once. createdNew comes back
          // false when another process already holds a mutex with this name, and an exception is
          // treated the same way.
          presentFlag = new Mutex(true, "Pribeza.Quest2.LogicServer", out presentFlagCreated);
        }
        catch
        { presentFlagCreated = false; }
        // если false, значит служба уже была запущена
        if (!presentFlagCreated)
        {
          // For a second instance, the state is torn down and AlreadyRunning is logged and
          // returned before any licence or database work.
          presentFlag = null;
          // выставили флаги
          shutDown();
          initialized = false;
          OperationResult opResultCopy = new OperationResult(OperationResultType.AlreadyRunning); //данный идентификатор бросаем в лог-файл Quest
          Quest2Logger.Write(opResultCopy.Text, LogEventType.Error);
          return opResultCopy;
        }
      }

      // Native initialization runs before Init_Licence, whose key reads all go through
      // LogicCommonData.
      if (!mfc_inited)
        LogicCommonData.QCInitialize();

      stopServiceDelegat = loaderDelegate;

      // A licence failure returns before the DNS lookup and the init chain, so neither shutDown
      // nor the stop delegate is called here.
      OperationResult opResult = Init_Licence();
      if (!opResult)
      {
        Quest2Logger.Write(opResult.Text, LogEventType.Error);
        return opResult;
      }

      IPHostEntry IPHost = Dns.Resolve(Dns.GetHostName());
      System.Net.IPAddress[] adrList = IPHost.AddressList;
      // Each address overwrites hostIP, so the last address in the list is kept. With an empty
      // list, the previous value stays.
      foreach (System.Net.IPAddress ipadress in adrList)
        hostIP = ipadress.ToString();
      

      try
      {
        if (!initialized)
        {
          // Each step's result is assigned to opResult and tested through its bool conversion, so
          // the chain stops at the first failure. If the first four succeed and DBVerify fails,
          // only shutDown runs and the loader is not told.
          if ((opResult = Init_EventKindListForES())
            && (opResult = Init_PingingComponentsConfig())
            && (opResult = Init_WSMediator())
            && (opResult = Init_VersionComponentsConfig())
            && !(opResult = DBVerify()))
          {
            shutDown();
          }
          else if (opResult
            && (opResult = Init_Model())
            && (opResult = Init_MonitoringConfig())
            && (opResult = Init_Remouting())
            && (opResult = Init_DMMediator())
            && (opResult = StartEventRequest())
            )
          {
            // Every step succeeded, so the model starts its work only now, after the device
            // manager and event polling are running.
            if (model != null)
              model.StartWork();
          }
          else
          {
            // Reached when any earlier step failed. For example, if Init_PingingComponentsConfig
            // returns false, the first condition is false, opResult is still false at the else-if,
            // and that failure's ResultType is passed here. A HASP or PC ID reason therefore also
            // records the stop event.
            StopLogicServer(opResult.ResultType);
          }

          // The final result sets the flag, so initialized is false after any failure, and a later
          // call runs the whole chain again.
          initialized = opResult;
          // Passing true forces a full garbage collection after start-up; the returned byte count
          // is ignored.
          GC.GetTotalMemory(true);
        }
      }
      catch (System.Exception excp)
      {
        // An exception at any step lands here. It is logged, and the loader is asked to stop with
        // reason Ok, which writes no stop event.
        initialized = false;
        Quest2Logger.Write(excp, false);
        StopLogicServer(OperationResultType.Ok);
      }

      return opResult;
    }


    /// <summary>
    /// Needs model from Init_Model and monitoringData from Init_MonitoringConfig. The thread is
    /// given model.LoadEventByRequest as its request and MonitoringRequestIntrval as its timeout
    /// period.
    /// </summary>
    protected static OperationResult StartEventRequest()
    {
      // Запуск потока обновления модели
      eventRequestThread = new EventRequestThread(
                      new DEventRequest(model.LoadEventByRequest),
                      "EventRequestThread - поток обновления модели"
                      );
      eventRequestThread.TimeoutPeriod = monitoringData.MonitoringRequestIntrval;
      eventRequestThread.Start();
      return new OperationResult(true);
    }


    protected static OperationResult GetLicenceFromHasp(LicenceDescrition lic)
    {
      // A key that cannot be read reports LicenceCheckHaspIDFailed, which StopLogicServer treats
      // as a reason to log a stop event.
      if (!ReadKeyData())
        return new OperationResult(OperationResultType.LicenceCheckHaspIDFailed);

      // Each limit read from the native layer is cast to int. PrepareToWork runs last, once all
      // fields are filled.
      lic.HaspID = LogicCommonData.GetHaspID();
      lic.AdditionalSystems = (int)LogicCommonData.GetAddSystemsMask();
      lic.APNumber = (int)LogicCommonData.GetAPointLimit();
      lic.KeyNumber = (int)LogicCommonData.GetKeyLimit();
      lic.DevTypesMask = (int)LogicCommonData.GetDevTypesMask();
      lic.LicenceType = (LicenceDescrition.en_Type)LogicCommonData.GetLicenceType();
      lic.WSNumber = (int)LogicCommonData.GetWSLimit();
      lic.DSNumber = (int)LogicCommonData.GetDSLimit();
      lic.PrepareToWork();
      return new OperationResult(true);
    }

    /// <summary>
    /// Чтение ключа HASP: false, если ключ не читается (нет ключа или его нативной части)
    /// </summary>
    private static bool ReadKeyData()
    {
      try
      {
        // Exceptions become false with the message logged, so callers see the same result as for
        // an unreadable key.
        return LogicCommonData.ReadKeyData();
      }
      catch (Exception excp)
      {
        Quest2Logger.Write(excp.Message, LogEventType.Error);
        return false;
      }
    }

    /// <summary>
    /// Seeded from the current tick count truncated to int.
    /// </summary>
    private static Random rnd = new Random((int)DateTime.Now.Ticks);

    /// <summary>
    /// Writes pairs of raw and encoded values to Trace as text blocks: four banks of sixteen pairs
    /// each.
    /// </summary>
    private void CreateCodeDecodeData()
    {
      int cBankCount = 4;
      int values_in_bank_count = 0x10;

      for (int bank_index = 0; bank_index < cBankCount; bank_index++)
      {
        Trace.WriteLine(string.Format("// bank {0} {{", bank_index));
        for (int value_in_bank_index = 0; value_in_bank_index < values_in_bank_count; value_in_bank_index++)
        {
          ulong coded_value = (ulong)(UInt64.MaxValue * (1d / rnd.Next(0, 0xffff)));
          ulong keyValue = coded_value;

          byte[] data = new byte[8];

          // The 64-bit value is split into eight bytes, lowest byte first, and then encoded in
          // place.
          for (int i = 0; i < 8; i++)
            data[i] = (byte)((keyValue >> (i * 8)) & 0xff);
          LogicCommonData.EncodeData(8, ref data);

          keyValue = 0;

          // Bytes are packed back from index 7 down to 0, with no shift on the first pass, so
          // data[7] ends up highest and data[0] lowest, mirroring the split above.
          for (int i = 7; i > -1; i--)
          {
            keyValue <<= i == 7 ? 0 : 8;
            keyValue |= data[i];
          }
          Trace.WriteLine(string.Format("	{{{0}, {1}}},", coded_value, keyValue));
        }
        Trace.WriteLine(string.Format("}},", ""));
      }
    }


    /// <summary>
    /// Проверка ключа хаспа.
    /// Произодтит периодическую проверку ключа.
    /// Инициализируется в момент старта системы.
    /// </summary>
    /// <returns></returns>
    protected static OperationResult CheckHasp()
    {
      // A fresh licence object is read so the shared Licence from start-up stays untouched.
      // CheckLicenceFromPCS compares the two, and a mismatch is reported as
      // LicenceCheckPCIDFailed.
      LicenceDescrition licenceLocal = new LicenceDescrition();
      OperationResult opResult = GetLicenceFromHasp(licenceLocal);
      if (!opResult)
        return opResult;

      if (!Licence.CheckLicenceFromPCS(licenceLocal))
        return new OperationResult(OperationResultType.LicenceCheckPCIDFailed);
      return new OperationResult(true);
    }

    /// <summary>
    /// Процедура останова сервера логики
    /// </summary>
    public static void shutDown()
    {
      // Clears the flag first, then stops the event polling thread before the mediators. Trial
      // licences get the mediator's trial shutdown instead of the normal one.
      initialized = false;

      if (eventRequestThread != null)
        eventRequestThread.Stop(1);

      if (dmMediator != null)
      {
        if (Licence.LicenceType == LicenceDescrition.en_Type.Trial)
          dmMediator.ShutDownTrial();
        else
          dmMediator.ShutDown();
      }

      if (wsMediator != null)
        wsMediator.ShutDown();

      // Stopping the timer here keeps its one-shot trial shutdown from firing after the server has
      // stopped.
      if (trialTimer != null)
      {
        trialTimer.Stop();
        trialTimer.Close();
        trialTimer.Dispose();
      }
      if (haspMonitoring != null)
      {
        haspMonitoring.Stop(1);
        haspMonitoring.Dispose();
      }

      // The database connection closes only after the threads and mediators above have been
      // stopped.
      if (idp != null)
        idp.CloseConnection();

      // Native termination runs only when mfc_inited is set. Clearing the flag lets a later
      // Initialize run QCInitialize again.
      if (mfc_inited)
      {
        LogicCommonData.QCTerminate();
        mfc_inited = false;
      }

    }


    ///<summary>
    /// Выполет редактирование конфигурации сервера модели.
    /// Окно редактирования компонент будет вызвано из приложения-хоста
    ///</summary>
    [Conditional("PCS_SERVICE")]
    [Conditional("SERVICE")]
    public static void editTaskConfig()
    {
      // The Conditional attributes drop calls to this method unless PCS_SERVICE or SERVICE is
      // defined where it is called. The form is shown modally and blocks until it is closed.
      TaskConfigEditForm configEditForm = new TaskConfigEditForm();
      configEditForm.ShowDialog();
    }
    public static void editDeviceType()
    {
    }

    public static bool LogicRequest()
    {
      return true;
    }
  }
}
