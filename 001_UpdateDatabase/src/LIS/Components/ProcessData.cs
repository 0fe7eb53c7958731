/*
 * Wraps OLE DB access to the Jet database. ConnectDB and ConnectDB2 run a query into the public
 * oDataSet, which callers read and then release with CloseDB. UpdateDB writes a changed DataSet
 * back through statements generated by a command builder. DoSQL and DoSQL2 run a single non-query
 * statement on a connection they open and close themselves. The four public fields are shared
 * state that each connect call overwrites, so one instance holds one result at a time.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace LIS.Components
{
	/// <summary>
	/// Summary description for ProcessData.
	/// </summary>
	public class ProcessData
	{
		public OleDbConnection oConnect;			//Define connect to Database
		public OleDbCommand     oCommand;			//Define query
		public OleDbDataAdapter oDataAdapter;		//Define Data Structure to Mapping
		public DataSet   oDataSet;					//Define Data Query



		/// <summary>
		/// On success oConnect is left open until CloseDB closes it; on failure the error is shown
		/// and oConnect may exist but be unopened.
		/// </summary>
		public void OpenConnect()
		{
			try
			{
				oConnect = new OleDbConnection(GlobalDefining.sConn);
				oConnect.Open();
				
			}
			catch(OleDbException SqlEx)
			{
				MessageBox.Show(string.Format("Database Error: {0}",SqlEx.Message),GlobalDefining.messCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception SysEx)
			{
				MessageBox.Show(string.Format("Error: {0}",SysEx.Message),GlobalDefining.messCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Any exception is swallowed with no message, so callers must check that oDataSet has a
		/// table before reading one.
		/// </summary>
		public void ConnectDB(string strSQL)
		{
			try
			{
				this.oConnect	  = new OleDbConnection (GlobalDefining.sConn);
				this.oCommand	  = new OleDbCommand (strSQL, this.oConnect);
				this.oDataAdapter = new OleDbDataAdapter (this.oCommand);
				this.oDataSet     = new DataSet();
				// Fill opens the closed connection, reads, and closes it again, so the DataSet
				// stays usable without an open connection.
				this.oDataAdapter.Fill (this.oDataSet);

			}
			catch
			{}
		}
        /// <summary>
        /// Same steps as ConnectDB against a connection string the caller gives, but failures are
        /// shown in a message box.
        /// </summary>
        public void ConnectDB2(string sConn, string strSQL)
        {
            try
            {
                this.oConnect = new OleDbConnection(sConn);
                this.oCommand = new OleDbCommand(strSQL, this.oConnect);
                this.oDataAdapter = new OleDbDataAdapter(this.oCommand);
                this.oDataSet = new DataSet();
                this.oDataAdapter.Fill(this.oDataSet);

            }
            catch (OleDbException SqlEx)
            {
                MessageBox.Show(string.Format("Database Error: {0}", SqlEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception SysEx)
            {
                MessageBox.Show(string.Format("Error: {0}", SysEx.Message), GlobalDefining.messCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
		/// <summary>
		/// If no connect method has run, the null fields raise an exception that is shown in the
		/// message box; closing an already closed connection has no effect.
		/// </summary>
		public void CloseDB()
		{
			try
			{
				this.oDataSet.Dispose();
				this.oDataAdapter.Dispose();
				this.oConnect.Close();
				this.oConnect.Dispose();

			}
			catch (Exception SysEx)
			{
				MessageBox.Show(string.Format("Error: {0}",SysEx.Message),GlobalDefining.messCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Does nothing when sDS has no changes. The command builder derives the DELETE, INSERT and
		/// UPDATE statements from SELECT * on sTable, which needs a primary key or unique column;
		/// without one, generating the commands throws and the error is shown. sTable also names
		/// the DataTable in sDS that gets written.
		/// </summary>
		public void UpdateDB(DataSet sDS, string sTable)
		{
			try
			{
				if (sDS.HasChanges())
				{
					string	sSQl			= "SELECT * FROM " + sTable;
					OleDbDataAdapter  sDA   = new OleDbDataAdapter (sSQl, GlobalDefining.sConn);
					OleDbCommandBuilder sCB = new OleDbCommandBuilder( sDA ) ;
					sDA.DeleteCommand  = sCB.GetDeleteCommand() ;
					sDA.InsertCommand  = sCB.GetInsertCommand() ;
					sDA.UpdateCommand  = sCB.GetUpdateCommand() ;
					sDA.Update(sDS, sTable);
				}
			}
			catch(Exception SysEx)
			{
                MessageBox.Show(string.Format("Error: {0}", SysEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Same as the overload above, but the schema comes from sSql and sMapping names the source
		/// table in sDS.
		/// </summary>
		public void UpdateDB(DataSet sDS, string sMapping, string sSql)
		{
			try
			{
				if (sDS.HasChanges())
				{
					OleDbDataAdapter  sDA   = new OleDbDataAdapter (sSql, GlobalDefining.sConn);
					OleDbCommandBuilder sCB = new OleDbCommandBuilder( sDA ) ;
					sDA.DeleteCommand  = sCB.GetDeleteCommand() ;
					sDA.InsertCommand  = sCB.GetInsertCommand() ;
					sDA.UpdateCommand  = sCB.GetUpdateCommand() ;
					sDA.Update(sDS, sMapping);
				}
			}
			catch(Exception SysEx)
			{
                MessageBox.Show(string.Format("Error: {0}", SysEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public bool DoSQL(string sql)
		{
			OleDbConnection cn;
			OleDbCommand   cm;
			bool flag = true; 
			cn = new OleDbConnection(GlobalDefining.sConn);
			// Open sits outside the try, so a failure to open reaches the caller instead of
			// returning false.
			cn.Open();
			try
			{
				cm = new OleDbCommand(sql,cn);
				cm.ExecuteNonQuery();
				cn.Close();
				cn.Dispose();
			}
			catch(OleDbException)
			{
				cn.Close();
				cn.Dispose();
				// Only an OleDbException becomes false; any other exception leaves the method
				// after the finally block has closed the connection.
				flag = false;
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
			return flag;
		}
        /// <summary>
        /// An OleDbException while opening or executing gives false.
        /// </summary>
        public bool DoSQL2(string sConn, string sql)
        {
            try
            {
                OleDbConnection cn;
                OleDbCommand cm;
                cn = new OleDbConnection(sConn);
                try
                {
                    cn.Open();
                    cm = new OleDbCommand(sql, cn);
                    cm.ExecuteNonQuery();
                }
                finally
                {
                    // Runs whether Open or ExecuteNonQuery failed, so the connection is released
                    // before an OleDbException is turned into false; other exception types still
                    // propagate.
                    cn.Close();
                    cn.Dispose();
                }
            }
            catch (OleDbException)
            {
                return false;
            }
            return true;
        }
	}
}
