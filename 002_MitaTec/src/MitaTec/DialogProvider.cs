/*
 * Wraps a DataListMgr2<Dialog>. Load uses the binary reader when BinaryTable.IsValid accepts the
 * file's absolute path, and the text-table reader otherwise. Clear, DialogMgr and GetDialogCount
 * all pass through to that manager.
 */
namespace MitaTec
{
	/// <summary>
	/// DialogProvider 的摘要说明。
	/// </summary>
	public sealed class DialogProvider
	{
		DataListMgr2<Dialog> m_DialogMgr = new DataListMgr2<Dialog>();

		public void Load(string file)
		{
		    if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
		        m_DialogMgr.CollectDataFromBinary(file);
		    else
		        m_DialogMgr.CollectDataFromDBC(file);
		}

		public void Save(string file)
		{
		}

		public void Clear()
		{
			m_DialogMgr.Clear();
		}

		public DataListMgr2<Dialog> DialogMgr
		{
			get
			{
				return m_DialogMgr;
			}
		}

		public int GetDialogCount()
		{
			return m_DialogMgr.GetDataCount();
		}
	}
}
