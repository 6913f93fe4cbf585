/*
 * Tracks the workstations connected to the logic server, with one WSObserver thread per host
 * string, and keeps their number within the licensed count. ConnectWS checks the limit and starts
 * an observer through AddWS. PingWS connects unknown hosts on the fly and then pings their
 * observer. When an observer's timeout fires, it removes itself through RemoveWS, which stops its
 * thread.
 */
using System;
using System.Collections;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.LogicServer
{
	/// <summary>
	/// Summary description for WSMediator.
	/// </summary>
	public class WSMediator
	{
    private int periodPinging = 200;
    private int ws_number = 1;
    private Hashtable wsObservers = null;

    private LicenceDescrition licence = null;
    private DCheckHaspImmediatelly checkHasp = null;

    public int WSCount
    {
      get 
      { 
        // Counts connected hosts other than this server. It compares the trimmed, upper-case host
        // string with HostName and HostIP exactly as they are stored, so the local host never
        // takes up a licence slot.
        int wsCount = 0; 
        foreach(string host in wsObservers.Keys)
        {
          if((host.Trim().ToUpper() != LogicServerContext.HostName) && (host.Trim().ToUpper() != LogicServerContext.HostIP))
            wsCount ++;
        }

        return wsCount; 
      }
    }

    /// <summary>
    /// Returns true for a host that is already connected. With a zero licence, only this server's
    /// own host may connect, and only while no observer exists. Otherwise remote hosts are refused
    /// once WSCount reaches the limit: with WSNumber 2 and two remote hosts connected, a third is
    /// refused while the local host is still accepted.
    /// </summary>
    public bool ConnectWS(string host)
    {
      if(checkHasp != null)
        checkHasp();

      if(wsObservers[host] != null)
        return true;

      if(ws_number == 0)
      {
        if(wsObservers.Count > 0)
        return false;

        if ((host.Trim().ToUpper() != LogicServerContext.HostName) && (host.Trim().ToUpper() != LogicServerContext.HostIP))
          return false;
      }
      else
      {
        if (WSCount  >= ws_number)
         if ((host.Trim().ToUpper() != LogicServerContext.HostName) && (host.Trim().ToUpper() != LogicServerContext.HostIP))
          return false;
      }

      return AddWS(host);
    }

    public bool RemoveWS(string host)
    {
      WSObserver ws = wsObservers[host] as WSObserver;
      if(ws == null)
        return false;

      // The observer is stopped before its entry is removed from the table.
      ws.Stop(0);

      wsObservers.Remove(host);
      return true;
    }

    public OperationResult PingWS(string host)
    {
      WSObserver ws = wsObservers[host] as WSObserver;
      if(ws == null)
      {
        // An unknown host is connected first, so a ping from a new workstation also serves as its
        // connection request.
        if(!ConnectWS(host))
          return new OperationResult(OperationResultType.ExtSystemDisconnected);

        ws = wsObservers[host] as WSObserver;
      }

      if(ws != null)
        ws.Ping();

      return new OperationResult(true);
    }

    protected bool AddWS(string host)
    {
      WSObserver ws = wsObservers[host] as WSObserver;
      if(ws == null)
      {
        ws = new WSObserver(this, periodPinging, host, "WSObserver - поток слежения за рабочей станцией: " + host);
        wsObservers[host] = ws;
        ws.Start();
        return true;
      }
      else
      {
        ws.Ping();
        return true;
      }
    }

    public WSMediator(int period, LicenceDescrition licence, DCheckHaspImmediatelly checkHasp)
    {
      periodPinging = period;

      // A licence number below 1 becomes 0, which ConnectWS treats as local-only.
      ws_number = (licence.WSNumber < 1) ? 0 : licence.WSNumber;

      wsObservers = new Hashtable();
      this.licence = licence;
      this.checkHasp = checkHasp;
    }

    public void ShutDown()
    {
      foreach(WSObserver ws in wsObservers.Values)
      {
        ws.Stop(0);
      }
    }
	}

  public class WSObserver : SimpleThreadWithQueue
  {
    string host = "";
    int pingingPeriod = 300;

    WSMediator mediator = null;

    public string Host
    {
      get{return host;}
    }

    public int PingingPeriod
    {
      get{return pingingPeriod;}
    }

    public WSObserver(WSMediator mediator, int period, string host, string threadName) : base(threadName)
    {
      this.mediator = mediator;
      pingingPeriod = period;
      // The timeout is three pinging periods; a period of 200 gives 600.
      TimeoutPeriod = pingingPeriod * 3;
      this.host = host;
    }

    protected override void TreatTimeout()
    {
      // Timing out removes this observer's own entry through the mediator.
      mediator.RemoveWS(Host);
    }

    protected override bool TreatCommand(object cmd)
    {
      return true;
    }

    public void Ping()
    {
      // Writes TimeoutPeriod back unchanged, so a ping has an effect only through what the base
      // class setter does when it is assigned.
      TimeoutPeriod = TimeoutPeriod;
    }
  
  }
}
