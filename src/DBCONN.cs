using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace CUSTPOS
{
    /// <summary>
    /// SQL Server 연결. 연결 문자열은 App.config 의 connectionStrings "CUSTPOS" 에서 읽습니다.
    /// </summary>
    public class DBCONN
    {
        private SqlConnection conn;

        public void Open()
        {
            conn = new SqlConnection(ConfigurationManager.ConnectionStrings["CUSTPOS"].ConnectionString);
            conn.Open();
        }

        public void Close()
        {
            conn.Close();
        }

        public void ExecuteSQL(string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public DataSet GetDataSet(string sql)
        {
            DataSet ds = new DataSet();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
            {
                da.Fill(ds);
            }
            return ds;
        }
    }
}
