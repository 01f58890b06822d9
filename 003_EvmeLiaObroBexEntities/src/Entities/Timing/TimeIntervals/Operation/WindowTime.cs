/*
 * Holds a date range with a modification date, a user and its own WTId key; it is a plain data
 * carrier with no checks, so a DateFrom after DateTo is not rejected.
 */
using System;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.Timing.Opr
{
  public class WindowTime : BaseEntity
  {
    #region fields:
    private Guid _wtId;
    private DateTime _dateFrom;
    private DateTime _dateTo;
    private string _user;
    private DateTime _modDate;
    #endregion

    #region proprieties:
    public Guid WTId
		{
			get { return _wtId;  }
			set  { _wtId = value ;  }
		}

    public string User
    {
      get { return _user; }
      set { _user = value; }
    }

    public DateTime ModDate
    {
      get { return _modDate; }
      set { _modDate = value; }
    }

    public DateTime DateFrom
		{
      get { return _dateFrom; }
      set { _dateFrom = value; }
    }
    public DateTime DateTo
    {
      get { return _dateTo; }
      set { _dateTo = value; }
    }
    #endregion

    #region constructors:
    public WindowTime (DateTime dateFrom, DateTime dateTo, DateTime modDate, string user, Guid id) {
      _dateFrom = dateFrom;
      _dateTo = dateTo;
      _modDate = modDate;
      _user = user;
      _wtId = id;
    }
    /// <summary>
    /// Leaves both dates and ModDate at DateTime.MinValue, WTId at Guid.Empty and User null until
    /// they are set.
    /// </summary>
    public WindowTime(){}
    #endregion
  }
}
