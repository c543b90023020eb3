/*
 * Drives the customer form by calling its event handlers by name and checking the grid, the count
 * box, the edit boxes and the p_ result properties. Each test opens the form for its own user seq
 * and auth code, and the saving tests change stored rows. Because of that, tests that count rows
 * use a seq that no other test writes to. The address boxes are filled through a FrmPost lookup
 * that runs inside the callback passed to While. The picked row comes back either as console
 * output from the entry point or through the p_ properties.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CUSTPOS.Tests.Ui;

namespace CUSTPOS.Tests
{
    /// <summary>내고객: 각 테스트는 tests/data.sql 의 자기 사용자 seq 를 씁니다.</summary>
    public class FrmCustTests
    {
        /// <summary>
        /// The order matches the expected array in the row-click test, so t_seq gets the user seq
        /// and s_seq gets the row's SEQ cell.
        /// </summary>
        static readonly string[] EditFields = { "t_hpno", "t_comp", "t_name", "T_ADDRDONGNM", "T_ADDR", "T_ADDRDONG", "t_seq",
            "t_email", "s_seq", "t_dept", "t_telno", "T_POSTNO", "T_ADDR_DETAIL" };

        [Fact]
        public void Main_opens_the_user_and_prints_the_picked_customer()
        {
            // These are filled inside the callback and checked only after the dialog loop ends and
            // the console writer is restored.
            string rows = null, picked = null;
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // The picked customer is expected on standard output. Output is redirected here, and
            // the finally block puts the console back even if the entry point throws.
            Console.SetOut(output);
            try
            {
                // Runs the program's entry point with the same seq and auth arguments that
                // OpenCust gets elsewhere. The callback runs once the FrmCust instance appears.
                While(() => typeof(FrmCust).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "100", "01" } }),
                    f => f is FrmCust, f =>
                    {
                        rows = Text(f, "s_cnt");
                        picked = Cell(f, 2, "F_CUST_COMPNM");
                        Pick(f, 2);
                        Call(f, "dataGridView1_DoubleClick");
                    });
            }
            finally { Console.SetOut(console); }
            Assert.Equal("6", rows);
            // The company name has to be the first tab-separated field of the printed line.
            Assert.StartsWith(picked + "\t", output.ToString());
        }

        [Fact]
        public void Shown_lists_the_users_rows_and_their_count()
        {
            using (FrmCust form = OpenCust("100", "01"))
            {
                Assert.Equal("6", Text(form, "s_cnt"));
                Assert.Equal(6, Grid(form).Rows.Count);
            }
        }

        [Fact]
        public void Search_by_Enter_or_button_lists_only_matching_names()
        {
            using (FrmCust form = OpenCust("100", "01"))
            {
                Set(form, "s_text", "김철수");
                Call(form, "s_text_KeyPress", Key('\r'));
                // Column values are compared as a comma-joined list, so this also proves that
                // exactly one row matched.
                Assert.Equal("가나상사", Column(form, "F_CUST_COMPNM"));
                // The count box follows the filtered list, not the full load of 6.
                Assert.Equal("1", Text(form, "s_cnt"));

                Set(form, "s_text", "바다무역");
                Call(form, "cmdInq_Click");
                // The same search box matches company names as well as person names.
                Assert.Equal("최수진", Column(form, "F_CUST_PRS"));
            }
        }

        [Fact]
        public void Clicking_a_row_fills_the_edit_fields_and_New_clears_them()
        {
            using (FrmCust form = OpenCust("100", "01"))
            {
                Pick(form, 2);
                Call(form, "dataGridView1_Click");
                Assert.Equal(new[] { "01066667777", "다라상사", "박영희", "대치동", "서울 강남구 대치동", "1168010800", "100", "park@ex.kr",
                    Cell(form, 2, "SEQ"), "총무", "0298765432", "135280", "1층" }, EditFields.Select(n => Text(form, n)));
                // s_seq is what marks the edit boxes as bound to an existing row.
                Assert.NotEqual("", Text(form, "s_seq"));

                Call(form, "button2_Click");
                // New also clears t_seq and s_seq, so the next save inserts instead of replacing.
                Assert.All(EditFields, n => Assert.Equal("", Text(form, n)));
            }
        }

        /// <summary>
        /// Gives every required field a value, with dashes in the phone, tel and postcode to check
        /// that saving strips them.
        /// </summary>
        static void Fill(FrmCust form, string hpno, string comp, string name)
        {
            Set(form, "t_hpno", hpno);
            Set(form, "t_comp", comp);
            Set(form, "t_name", name);
            Set(form, "t_telno", "02-555-1234");
            Set(form, "T_ADDRDONGNM", "역삼동");
            Set(form, "T_ADDRDONG", "1168010100");
            Set(form, "T_POSTNO", "135-080");
            Set(form, "T_ADDR", "서울 강남구 역삼동");
            Set(form, "T_ADDR_DETAIL", "9층");
        }

        [Fact]
        public void Save_adds_the_row_without_dashes_and_reloads_the_list()
        {
            // Seq 120 belongs to this test alone, so the count grows by exactly one.
            using (FrmCust form = OpenCust("120", "01"))
            {
                int before = Grid(form).Rows.Count;
                Fill(form, "010-1234-5678", "새고객상사", "홍길동");
                Assert.Equal("저장되었습니다", Message(() => Call(form, "button1_Click")));

                Assert.Equal((before + 1).ToString(), Text(form, "s_cnt"));
                // Single also fails if an earlier run left a duplicate row with this name.
                int row = Grid(form).Rows.Cast<DataGridViewRow>().Single(r => r.Cells["F_CUST_PRS"].Value.ToString() == "홍길동").Index;
                // The dashes are stripped on save: 010-1234-5678 becomes 01012345678, 02-555-1234
                // becomes 025551234 and 135-080 becomes 135080.
                Assert.Equal("01012345678", Cell(form, row, "F_CUST_HPNO"));
                Assert.Equal("025551234", Cell(form, row, "F_CUST_TELNO"));
                Assert.Equal("135080", Cell(form, row, "F_CUST_POSTNO"));
                // The new row is stored under the user seq the form was opened with.
                Assert.Equal("120", Cell(form, row, "F_SEQ"));
            }
        }

        [Fact]
        public void Save_checks_each_field_in_order_and_saves_nothing_while_one_is_empty()
        {
            // Listed in the order the save checks fields. Both dong boxes share one message, so
            // filling only the first must still give that message.
            var steps = new[]
            {
                ("t_hpno", "010-0000-0000", "휴대폰을 입력하세요"),
                ("t_comp", "점검상사", "회사명을 입력하세요"),
                ("t_name", "점검", "이름을 입력하세요"),
                ("T_ADDRDONGNM", "역삼동", "동을 입력하세요"),
                ("T_ADDRDONG", "1168010100", "동을 입력하세요"),
                ("T_ADDR", "서울 강남구 역삼동", "주소를 입력하세요"),
                ("T_ADDR_DETAIL", "1층", "상세주소를 입력하세요"),
            };
            using (FrmCust form = OpenCust("121", "01"))
            {
                // Each click is made with this field and every later one still empty, so it must
                // stop at this field's message. Filling the field then lets the next click reach
                // the next check.
                foreach (var (field, value, message) in steps)
                {
                    Assert.Equal(message, Message(() => Call(form, "button1_Click")));
                    // Focus is checked only for visible boxes, because a hidden control cannot
                    // take focus.
                    if (Get<Control>(form, field).Visible) { Assert.True(Get<Control>(form, field).Focused, field); }
                    Set(form, field, value);
                }
                // No save is clicked after the last field is filled. Reloading with a count of 0
                // shows that none of the rejected saves wrote a row.
                Call(form, "cmdInq_Click");
                Assert.Equal("0", Text(form, "s_cnt"));
            }
        }

        [Fact]
        public void Saving_a_picked_team_row_replaces_it_or_keeps_it_if_the_insert_fails_while_other_rows_are_added()
        {
            using (FrmCust form = OpenCust("130", "01"))
            {
                int before = Grid(form).Rows.Count;
                // Rows are found again by company name each time, because every save reloads the
                // grid and row indexes can move.
                Func<string, int> rowOf = comp => Grid(form).Rows.Cast<DataGridViewRow>()
                    .First(r => r.Cells["F_CUST_COMPNM"].Value.ToString() == comp).Index;

                Pick(form, rowOf("지점고객"));
                Call(form, "dataGridView1_Click");
                Set(form, "t_name", "바뀐이름");
                Message(() => Call(form, "button1_Click"));
                // Saving a picked row replaces it, so the count stays the same.
                Assert.Equal(before, Grid(form).Rows.Count);
                Assert.Equal("바뀐이름", Cell(form, rowOf("지점고객"), "F_CUST_PRS"));

                // 상세주소가 열(200자)보다 길면 insert 가 실패하고, delete 도 되돌려져 행이 남습니다.
                Pick(form, rowOf("지점고객"));
                Call(form, "dataGridView1_Click");
                Set(form, "T_ADDR_DETAIL", new string('층', 201));
                // The failure comes out of the handler as an exception, not as a message.
                Assert.ThrowsAny<Exception>(() => Call(form, "button1_Click"));
                // The grid is reloaded so it shows what is stored after the failed save.
                Call(form, "cmdInq_Click");
                Assert.Equal("바뀐이름", Cell(form, rowOf("지점고객"), "F_CUST_PRS"));

                Pick(form, rowOf("본사고객"));
                Call(form, "dataGridView1_Click");
                Message(() => Call(form, "button1_Click"));
                // Saving this picked row adds a new row instead of replacing it.
                Assert.Equal(before + 1, Grid(form).Rows.Count);

                // New clears the binding, so this save is a plain insert.
                Call(form, "button2_Click");
                Fill(form, "010-3030-3030", "신규상사", "신규");
                Message(() => Call(form, "button1_Click"));
                Assert.Equal(before + 2, Grid(form).Rows.Count);
            }
        }

        [Theory]
        [InlineData("100", "01", "100N,100N,100C,100C,101C,101C", "가나상사,다라상사,마바상사")]
        [InlineData("102", "02", "102N,102N,100C,100C,101C,101C", "사과상사,다라상사,마바상사")]
        [InlineData("100", "09", "100N,100N", "가나상사")]
        public void Auth_decides_the_blocks_and_the_filter_applies_in_each(string seq, string auth, string blocks, string filtered)
        {
            using (FrmCust form = OpenCust(seq, auth))
            {
                // Each row becomes its F_SEQ plus N when SEQ is empty, or C when it is not. With
                // auth 01 and seq 100, this gives two own rows and then C rows for 100 and 101.
                // With auth 09, only the own rows are listed.
                Assert.Equal(blocks, string.Join(",", Grid(form).Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["F_SEQ"].Value + (r.Cells["SEQ"].Value.ToString() == "" ? "N" : "C"))));

                Set(form, "s_text", "상사");
                // The search must keep the block structure, so each case expects its own filtered
                // company list.
                Call(form, "cmdInq_Click");
                Assert.Equal(filtered, Column(form, "F_CUST_COMPNM"));
            }
        }

        [Fact]
        public void Search_button_opens_an_empty_lookup_and_a_pick_fills_the_address()
        {
            string opened = null;
            using (FrmCust form = OpenCust("140", "01"))
            {
                While(() => Call(form, "button4_Click"), f => f is FrmPost, post =>
                {
                    // Joins the dong box text and the row count, so "0" means an empty box and an
                    // empty grid.
                    opened = Text(post, "t_dong") + Grid(post).Rows.Count;
                    Set(post, "t_dong", "역삼");
                    Call(post, "cmdInq_Click");
                    Pick(post, 0);
                    Call(post, "dataGridView1_DoubleClick");
                });
                Assert.Equal("0", opened);
                // The pick copies the postcode, address, dong code and dong name back into the
                // customer form.
                Assert.Equal(new[] { "135-080", "서울 강남구 역삼동", "1168010100", "역삼동" },
                    new[] { "T_POSTNO", "T_ADDR", "T_ADDRDONG", "T_ADDRDONGNM" }.Select(n => Text(form, n)));
            }
        }

        [Fact]
        public void Enter_in_dong_box_opens_the_lookup_searched_or_moves_on_when_empty()
        {
            string searched = null;
            bool opened = false;
            using (FrmCust form = OpenCust("140", "01"))
            {
                Set(form, "T_ADDRDONGNM", "강남구 역삼");
                While(() => Call(form, "T_ADDRDONGNM_KeyPress", Key('\r')), f => f is FrmPost, post =>
                {
                    // The dong box text is handed over as the lookup's search term, and the lookup
                    // has already searched when it opens.
                    searched = Text(post, "t_dong") + "|" + Column(post, "f_zip_code");
                    Pick(post, 0);
                    Call(post, "dataGridView1_KeyPress", Key('\r'));
                });
                Assert.Equal("강남구 역삼|135-080", searched);
                Assert.Equal(new[] { "135-080", "서울 강남구 역삼동", "1168010100", "역삼동" },
                    new[] { "T_POSTNO", "T_ADDR", "T_ADDRDONG", "T_ADDRDONGNM" }.Select(n => Text(form, n)));
                TextBox addr = Get<TextBox>(form, "T_ADDR");
                // The caret is left at the end of the address so the user can keep typing.
                Assert.Equal(addr.Text.Length, addr.SelectionStart);

                Set(form, "T_ADDRDONGNM", "");
                Get<Control>(form, "T_ADDRDONGNM").Focus();
                // With an empty dong box, Enter must not open the lookup. The callback would
                // record it if it did.
                While(() => Call(form, "T_ADDRDONGNM_KeyPress", Key('\r')), f => f is FrmPost, post => { opened = true; post.Close(); });
                Assert.False(opened);
                // Instead, focus moves on to the address box.
                Assert.True(addr.Focused);
            }
        }

        [Theory]
        [InlineData("dataGridView1_DoubleClick")]
        [InlineData("dataGridView1_KeyPress")]
        [InlineData("Enter")]
        public void Double_click_or_key_hands_the_row_back_and_closes(string handler)
        {
            // Built directly and shown as a modal dialog, so a pick can close it and leave its p_
            // properties readable.
            using (FrmCust form = new FrmCust { p_Text = "100", p_Auth = "01" })
            {
                While(() => form.ShowDialog(), f => f == form, f =>
                {
                    Pick(form, 2);
                    // KeyPress is sent with 'a', not Enter, so any key hands the row back.
                    if (handler == "Enter") { Enter(form); }
                    else { Call(form, handler, handler.EndsWith("KeyPress") ? Key('a') : null); }
                });
                Assert.False(form.Visible);
                // Row 2 is the same row checked in the row-click test, now returned through the p_
                // properties.
                Assert.Equal(new[] { "135280", "서울 강남구 대치동", "1168010800", "대치동", "다라상사", "박영희", "총무", "0298765432", "1층", "01066667777" },
                    new[] { form.p_Post, form.p_Addr, form.p_Dong, form.p_Dongnm, form.p_COMPNM, form.p_PRS, form.p_DEPT, form.p_TELNO,
                        form.p_ADDR_DETAIL, form.p_HPNO });
            }
        }

        [Fact]
        public void Empty_list_shows_zero_and_clicks_or_keys_do_nothing()
        {
            // Seq 199 has no rows.
            using (FrmCust form = OpenCust("199", "01"))
            {
                Assert.Equal("0", Text(form, "s_cnt"));
                Call(form, "dataGridView1_Click");
                Call(form, "dataGridView1_DoubleClick");
                Call(form, "dataGridView1_KeyPress", Key('\r'));
                Assert.True(form.Visible);
                // No handler set a result, so p_COMPNM stays null.
                Assert.Null(form.p_COMPNM);
            }
        }
    }
}
