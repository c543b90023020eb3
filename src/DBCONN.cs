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

        /// <summary>
        /// 한 배치를 한 트랜잭션으로 실행합니다: 한 문장이라도 실패하면 배치 전체를 되돌립니다.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            using (SqlTransaction tran = conn.BeginTransaction())
            using (SqlCommand cmd = new SqlCommand(sql, conn, tran))
            {
                cmd.ExecuteNonQuery();
                tran.Commit();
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
