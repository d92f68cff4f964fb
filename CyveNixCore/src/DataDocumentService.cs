using Newtonsoft.Json;
using CyveNix.Core.Models.Documents;
using SQLite.Net;
using SQLite.Net.Interop;
using SQLiteNetExtensions.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyveNix.Core
{
	public class DataDocumentService : IDataDocumentService, IDisposable
	{
		SQLiteConnection connectionDocumentId;
		SQLiteConnection connectionDocument;
		SQLiteConnection connectionDocumentTree;

		/// <summary>
		/// Each kind of record gets its own database file; CreateTable with ImplicitPK creates the
		/// table on first run.
		/// </summary>
		public DataDocumentService(ISQLitePlatform sqlitePlatform)
		{
			connectionDocumentId = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_documentids.sql"));
			connectionDocumentId.CreateTable<DocumentId>(CreateFlags.ImplicitPK);

			connectionDocument = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_documents.sql"));
			connectionDocument.CreateTable<Document>(CreateFlags.ImplicitPK);

			connectionDocumentTree = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_documenttrees.sql"));
			connectionDocumentTree.CreateTable<DocumentTree>(CreateFlags.ImplicitPK);
		}

		/// <summary>
		/// Closing before nulling means any later call on this service fails on the lock with a
		/// null reference.
		/// </summary>
		public void Dispose()
		{
			connectionDocumentId.Close();
			connectionDocumentId = null;
			connectionDocument.Close();
			connectionDocument = null;
			connectionDocumentTree.Close();
			connectionDocumentTree = null;
		}

		/// <summary>
		/// Récupère les documents trouvés lors des recherche, avant une synchronisation
		/// </summary>
		/// <param name="dossier"></param>
		/// <param name="codeGed"></param>
		/// <returns></returns>
		public Task<List<DocumentId>> GetOfflineCustomerDocuments(string dossier, string codeGed)
		{
			codeGed = codeGed.Trim();
			// Each query runs on a worker task and locks its own connection, so calls on the same
			// database are serialised while the three databases stay independent.
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocumentId)
				{
					// Only rows whose NumDossier equals dossier and whose Code begins with codeGed
					// are kept, newest FileModificationDate first; the filter is applied by the
					// extension library before sorting.
					return connectionDocumentId.GetAllWithChildren<DocumentId>(x => (x.NumDossier == dossier) && (x.Code.StartsWith(codeGed))).OrderByDescending(x => x.FileModificationDate).ToList();
				}
			});
		}

		/// <summary>
		/// Sauve la listes des identifiants de documents hors ligne
		/// </summary>
		/// <param name="docs"></param>
		/// <returns></returns>
		public Task SetOfflineDocuments(List<DocumentId> docs)
		{
			return Task.Factory.StartNew(() =>
			{
				// A null or empty list writes nothing and completes at once.
				if (docs == null) return;
				if (docs.Count == 0) return;

				lock (connectionDocumentId)
				{
					// Insert-or-replace keeps the store free of duplicate keys when the same
					// identifiers are saved again.
					connectionDocumentId.InsertOrReplaceAllWithChildren(docs);
				}
			});
		}

		/// <summary>
		/// Recuperation de la liste des documents par codeGed
		/// </summary>
		/// <param name="codeGed"></param>
		/// <returns></returns>
		public Task<List<DocumentId>> GetOfflineDocuments(string codeGed)
		{
			codeGed = codeGed.Trim();
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocumentId)
				{
					return connectionDocumentId.GetAllWithChildren<DocumentId>(x => x.Code.StartsWith(codeGed)).OrderByDescending(x => x.FileModificationDate).ToList();
				}
			});
		}

		/// <summary>
		/// Sauve les arborescences offline 
		/// </summary>
		/// <param name="trees"></param>
		/// <returns></returns>
		public Task SetOffline(List<DocumentTree> trees)
		{
			return Task.Factory.StartNew(() =>
			{
				if (trees == null) return;
				if (trees.Count == 0) return;

				lock (connectionDocumentTree)
				{
					try
					{
						// Any failure during this save is swallowed, so the returned task still
						// completes normally and the caller is not told.
						connectionDocumentTree.InsertOrReplaceAllWithChildren(trees);

					}
					catch
					{

					}
				}
			});
		}

		/// <summary>
		/// Recupère les armoires offline par niveau
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public Task<List<DocumentTree>> GetOfflineCupboardsByLevel(TreeType type)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocumentTree)
				{
					// LinkType 0 marks top-level cupboards, 1 workbooks and 2 inserts; results are
					// ordered by Code.
					return connectionDocumentTree.GetAllWithChildren<DocumentTree>(x => x.TreeType == type && x.LinkType == LinkType.Cupboard).OrderBy(x => x.Code).ToList();
				}
			});
		}

		/// <summary>
		/// Recupère les classeurs offline d'une armoire
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public Task<List<DocumentTree>> GetOfflineWorkbookFromCupboard(string code)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocumentTree)
				{
					// Workbooks are matched by code prefix, so every workbook whose Code starts
					// with the cupboard code is returned.
					return connectionDocumentTree.GetAllWithChildren<DocumentTree>(x => x.Code.StartsWith(code) && x.LinkType == LinkType.Workbook).OrderBy(x => x.Code).ToList();
				}
			});
		}

		/// <summary>
		/// Recupère les insets offlines d'un classeur
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public Task<List<DocumentTree>> GetOfflineInsetFromWorkbook(string code)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocumentTree)
				{
					return connectionDocumentTree.GetAllWithChildren<DocumentTree>(x => x.Code.StartsWith(code) && x.LinkType == LinkType.Inset).OrderBy(x => x.Code).ToList();
				}
			});
		}

		/// <summary>
		/// Sauve un document
		/// </summary>
		/// <param name="doc"></param>
		/// <returns></returns>
		public Task SetOfflineDocument(Document doc)
		{
			return Task.Factory.StartNew(() =>
			{
				if (doc == null) return;

				lock (connectionDocument)
				{
					connectionDocument.InsertOrReplaceWithChildren(doc);
				}
			});
		}

		/// <summary>
		/// Récupère un documents offlines
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
		public Task<Document> GetOfflineDocument(string guid)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (connectionDocument)
				{
					// The key is compared in upper case, so a lower-case guid still finds the
					// stored document; a null guid throws here.
					var docid = guid.ToUpper();
					var res = connectionDocument.GetAllWithChildren<Document>(x => x.Id == docid);
					// Returns null when no document has that key.
					if (res.Any()) return res.FirstOrDefault();
					else return null;
				}
			});
		}
	}
}
