/*
 * Holds one user's read record for a document: the document and user, the reader's display name,
 * the last read date, a read counter and the current and previous file versions. Identity rests on
 * Id alone, since Equals, GetHashCode and Compare all use it.
 */
using System;
using User = Evmelia.ObroBex.Entities.Users.User;

namespace Evmelia.ObroBex.Entities.Documents
{
	public class DocumentRead :  BaseEntity 		
	{
		#region Variabili
		 private Guid _id;
		 private Guid _idDoc;
		 
		 /// <summary>
		 /// Each navigation (Document, User) sits beside its raw key (IdDoc, UserId), and nothing
		 /// in this class keeps the two in step.
		 /// </summary>
		 protected Document _document;
		 private string _name ;
		 private DateTime _dateLastRead ;
		 private short _readerCounter ;
		 protected User _user ;
		 private Guid _userId;
		 private string _usrSurnameName;
		 private Guid	_prev_doc;
		 private string _prevFileVersion;
		 private string _fileVersion;
		#endregion

		#region Proprietà

		 public Guid Id
		 {
		     get { return _id; }
		     set { _id = value; }
		 }

		 public Guid IdDoc
		 {
		     get { return _idDoc; }
		     set { _idDoc = value; }
		 }
		
		 public  virtual Document Document
		 {
		     get { return _document; }
		     set { _document = value; }
		 }
	
		 public string Name
		 {
		     get { return _name; }
		     set { _name = value; }
		 }
	
		 public DateTime DateLastRead
		 {
		     get { return _dateLastRead; }
		     set { _dateLastRead = value; }
		 }
	
		 public short ReaderCounter
		 {
		     get { return _readerCounter; }
		     set { _readerCounter = value; }
		 }
	
		 public virtual User User
		 {
		     get { return _user; }
		     set { _user = value; }
		 }

		 public Guid UserId
		 {
			 get { return _userId; }
			 set { _userId = value; }
		 }
		
		 public string UsrSurnamName
		 {
		     get { return _usrSurnameName; }
		     set { _usrSurnameName = value; }
		 }
	
		 public Guid IdPrevDoc
		 {
			 get { return _prev_doc; }
			 set { _prev_doc = value; }
		 }
	
		 public string PrevFileVersion
		 {
			 get { return _prevFileVersion; }
			 set { _prevFileVersion = value; }
		 }
	
		 public string FileVersion
		 {
			 get { return _fileVersion; }
			 set { _fileVersion = value; }
		 }
	
		 public bool HasBeenRead
		 {
			 get			
			 {
				 // Derived from the counter on every read rather than stored, so a zero or
				 // negative counter means unread.
				 return _readerCounter > 0;
			 }
		 }
		#endregion

		#region Costruttori
		 public DocumentRead()
		 {
		 }		 
		#endregion

		#region Override functions
		 public override bool Compare( BaseEntity match )
		 {
		     // Compare is the same check as Equals, so it matches on Id only.
		     return Equals(match);
		 }
	
		 public override bool Equals(object obj)
		 {
		     bool ret = false;
		     // A null or a different type fails the is test and compares unequal before the cast
		     // runs.
		     if( obj is DocumentRead )
		     {
				 ret = ((DocumentRead)obj).Id == _id;
		     }
		     return ret;
		 }
	
		 public override int GetHashCode()
		 {
		     return Id.GetHashCode();
		 }
		#endregion
	}
}
