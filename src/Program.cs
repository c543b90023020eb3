using System;
using System.Windows.Forms;

namespace CUSTPOS
{
    static class Program
    {
        /// <summary>
        /// 내고객 화면을 엽니다. args[0] 은 사용자 seq, args[1] 은 권한("01", "02").
        /// 고객을 고르고 닫으면 넘겨받은 값을 한 줄로 출력합니다 (첫 화면 대신).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FrmCust frm = new FrmCust();
            frm.p_Text = args.Length > 0 ? args[0] : "";
            if (args.Length > 1) { frm.p_Auth = args[1]; }
            // 첫 화면처럼 대화상자로 엽니다: 고른 뒤 Close 는 창을 숨기기만 하고 값은 남습니다.
            frm.ShowDialog();

            if (frm.p_Post != null)
            {
                Console.WriteLine(string.Join("\t", frm.p_COMPNM, frm.p_PRS, frm.p_HPNO, frm.p_TELNO, frm.p_DEPT,
                    frm.p_Post, frm.p_Addr, frm.p_Dong, frm.p_Dongnm, frm.p_ADDR_DETAIL));
            }
        }
    }
}
