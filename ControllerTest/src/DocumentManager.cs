/*
 * Keeps a single process-wide registry of documents keyed by class name and ID, recording who
 * holds each one and whether it was opened or created. GetInstance creates the instance lazily,
 * using double-checked locking on syncObj. The key joins ClassName and DocumentID with a colon, so
 * class Kategorija with ID 5 is stored as Kategorija:5.
 */
using System;
using System.Collections;

namespace ControllerTest
{
	public class DocumentManager
	{
		private class DocumentTableInfo
		{
			private DocumentInfo _document;
		  private UserInfo _user;
			private DocumentState _state;

			public DocumentInfo Document { get { return _document; } }
			public UserInfo User { get { return _user; } }
			public DocumentState State { get { return _state; } }

			public DocumentTableInfo(DocumentInfo Document, UserInfo User, DocumentState State)
			{
				_document = Document;
			  _user = User;
				_state = State;
			}
		}

		/// <summary>
		/// Maps DocumentInfo.Key strings to DocumentTableInfo entries.
		/// </summary>
		private Hashtable _documents = new Hashtable();

		public DocumentManager()
		{
		}

		private void DocumentOpen(DocumentInfo Document, UserInfo User)
		{
			// Opening is refused while the key is present and its entry is not marked Deleted.
			if (_documents.Contains(Document.Key) && (((DocumentTableInfo)_documents[Document.Key]).State != DocumentState.Deleted))
			{
				throw new Exception("dokument je vec otvoren!");
			}

			_documents.Add(Document.Key, new DocumentTableInfo(Document, User, DocumentState.Opened));
		}

		private void DocumentDeleted(DocumentInfo Document, UserInfo User)
		{
		}

		private void DocumentCreated(DocumentInfo Document, UserInfo User)
		{
			// Adds without checking the table, so a key that is already present makes
			// Hashtable.Add throw.
			_documents.Add(Document.Key, new DocumentTableInfo(Document, User, DocumentState.Created));
		}

		private static DocumentManager instance = null;
		private static object syncObj = new Object();

		public static DocumentManager GetInstance()
		{
			if (instance == null)
			{
				lock(syncObj)
				{
					if(instance == null)
						instance = new DocumentManager();
				}
			}

			return instance;
		}
	}

	public class DocumentInfo
	{
		public string ClassName;
		public string InstanceName;
		public int DocumentID;

		public string Key { get { return ClassName + ":" + DocumentID.ToString(); } }
	}

	public class UserInfo
	{
		public int UserID;
		public string Name;
	}

	public enum DocumentState
	{
		Opened,
		Created,
		Deleted
	}
}
