using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CUSTPOS.Tests
{
    /// <summary>
    /// 폼의 private 컨트롤과 이벤트 처리기를 리플렉션으로 다루고, 모달 창이 열리면 타이머로 처리합니다.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);

        public static string Text(object form, string name) => Get<Control>(form, name).Text;

        public static void Set(object form, string name, string text) => Get<Control>(form, name).Text = text;

        public static void Call(object form, string handler, EventArgs e = null) =>
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, e ?? EventArgs.Empty });

        public static KeyPressEventArgs Key(char c) => new KeyPressEventArgs(c);

        public static DataGridView Grid(object form) => Get<DataGridView>(form, "dataGridView1");

        public static string Cell(object form, int row, string column) => Grid(form).Rows[row].Cells[column].Value.ToString();

        public static string Column(object form, string column) =>
            string.Join(",", Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value));

        /// <summary>행을 현재 행으로 만듭니다 (사용자의 클릭처럼).</summary>
        public static void Pick(object form, int row) =>
            Grid(form).CurrentCell = Grid(form).Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);

        /// <summary>
        /// 격자에 Enter 를 메시지 루프처럼 보냅니다: 격자의 WndProc 에 WM_KEYDOWN, 이어서 WM_CHAR.
        /// </summary>
        public static void Enter(object form)
        {
            DataGridView grid = Grid(form);
            MethodInfo wndProc = grid.GetType().GetMethod("WndProc", Private);
            wndProc.Invoke(grid, new object[] { System.Windows.Forms.Message.Create(grid.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero) });
            wndProc.Invoke(grid, new object[] { System.Windows.Forms.Message.Create(grid.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero) });
        }

        public static FrmCust OpenCust(string seq, string auth)
        {
            FrmCust form = new FrmCust();
            form.p_Text = seq;
            form.p_Auth = auth;
            form.Show();
            return form;
        }

        /// <summary>
        /// action 이 모달 창을 여는 동안, 조건에 맞는 창이 보이면 act 를 한 번 부릅니다. act 가 실패하거나
        /// 창이 2초 넘게 남아 있으면 창을 닫고 테스트를 실패시킵니다 (멈춰 있지 않도록).
        /// </summary>
        public static void While(Action action, Func<Form, bool> match, Action<Form> act)
        {
            Form open = null;
            DateTime since = DateTime.MaxValue;
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (open == null)
                {
                    open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                    if (open == null) { return; }
                    since = DateTime.Now;
                    try { act(open); }
                    catch (Exception ex) { error = ex; open.Close(); }
                }
                else if (open.Visible && DateTime.Now - since > TimeSpan.FromSeconds(2))
                {
                    error = error ?? new InvalidOperationException(open.Text + " stayed open");
                    open.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (error != null) { throw new InvalidOperationException("in " + open.Text, error); }
        }

        /// <summary>action 이 띄운 메시지 상자의 글을 읽고 닫습니다. 없으면 null.</summary>
        public static string Message(Action action)
        {
            string text = null;
            While(action, f => f.GetType().Name == "MessageBoxForm", f => { text = Get<string>(f, "msgbox_text"); f.Close(); });
            return text;
        }
    }
}
