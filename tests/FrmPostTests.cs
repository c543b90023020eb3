/*
 * Checks the address lookup form: searching by dong or road name, narrowing road results by bungi,
 * and handing a picked address back through the p_ properties. Search opens the form without a
 * modal loop, fills both boxes and clicks the search button. The tests then read grid columns or
 * handler results from it.
 */
using System.Windows.Forms;
using Xunit;
using static CUSTPOS.Tests.Ui;

namespace CUSTPOS.Tests
{
    /// <summary>주소검색: tests/data.sql 의 n_addr_code_2, n_newaddr 주소를 찾습니다.</summary>
    public class FrmPostTests
    {
        /// <summary>
        /// An empty bungi means no number narrowing.
        /// </summary>
        static FrmPost Search(string dong, string bungi = "")
        {
            FrmPost form = new FrmPost();
            form.Show();
            Set(form, "t_dong", dong);
            Set(form, "t_bungi", bungi);
            Call(form, "cmdInq_Click");
            return form;
        }

        [Fact]
        public void Dong_search_by_button_or_Enter_ignores_spaces_in_the_address()
        {
            using (FrmPost form = Search("강남구 역삼"))
            {
                // The space in the search text is ignored when matching the stored address.
                Assert.Equal("1168010100", Column(form, "f_addr_code"));
                Assert.Equal("135-080", Column(form, "f_zip_code"));

                Set(form, "t_dong", "대치");
                // Return in the dong box searches just like the button does.
                Call(form, "t_dong_KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("대치동", Column(form, "f_dong_name"));
            }
        }

        [Fact]
        public void Road_search_shows_the_postcode_with_a_dash_and_bungi_narrows_it()
        {
            using (FrmPost form = Search("테헤란로"))
            {
                // Road results show dashed postcodes, and there is one row per matching building.
                Assert.Equal("135-984,135-080", Column(form, "f_zip_code"));
                Assert.Equal("서울특별시 강남구 테헤란로 152-0 강남파이낸스센터", Cell(form, 0, "f_addr_name_2"));
                Assert.Equal("역삼동,역삼동", Column(form, "f_dongnm"));

                Set(form, "t_bungi", "23");
                Call(form, "cmdInq_Click");
                // Bungi 23 keeps only the row whose building number is 231.
                Assert.Equal("231", Column(form, "GunMulMNo"));
            }
        }

        /// <summary>
        /// A trailing space still gives a road search, and bungi 999 does not empty the dong search
        /// result.
        /// </summary>
        [Theory]
        [InlineData("논현로28길 ", "", "논현로28길")]
        [InlineData("세종로", "", "세종대로")]
        [InlineData("역삼", "999", "역삼동  ")]
        public void Last_character_chooses_road_or_dong_and_bungi_applies_to_roads_only(string dong, string bungi, string names)
        {
            using (FrmPost form = Search(dong, bungi))
            {
                Assert.Equal(names, Column(form, "f_dong_name"));
            }
        }

        [Theory]
        [InlineData("dataGridView1_DoubleClick")]
        [InlineData("dataGridView1_KeyPress")]
        [InlineData("Enter")]
        public void Picking_an_address_hands_it_back_and_closes(string handler)
        {
            using (FrmPost form = new FrmPost())
            {
                // 내고객처럼 대화상자로 엽니다: Close 뒤에도 격자가 남아 Enter 의 WM_CHAR 를 받습니다.
                While(() => form.ShowDialog(), f => f == form, f =>
                {
                    Set(form, "t_dong", "테헤란로");
                    Call(form, "cmdInq_Click");
                    Pick(form, 0);
                    if (handler == "Enter") { Enter(form); }
                    else { Call(form, handler, handler.EndsWith("KeyPress") ? Key('\r') : null); }
                });
                Assert.False(form.Visible);
                // For a road pick, p_Dong gets the long code, p_Dongnm gets the road name and
                // p_dongnm1 gets the dong name.
                Assert.Equal(new[] { "135-984", "서울특별시 강남구 테헤란로 152-0 강남파이낸스센터", "116801010010001", "테헤란로", "152", "역삼동" },
                    new[] { form.p_Post, form.p_Addr, form.p_Dong, form.p_Dongnm, form.p_GunMulMNo, form.p_dongnm1 });
            }
        }

        [Fact]
        public void Empty_input_asks_for_a_dong_and_an_empty_grid_picks_nothing()
        {
            using (FrmPost form = Search("테헤란로"))
            {
                Set(form, "t_dong", "");
                Assert.Equal("동 이름을 입력하세요", Message(() => Call(form, "cmdInq_Click")));
                // The button and the Enter key use different wording for the same missing-dong
                // check.
                Assert.Equal("동이름을 입력하세요", Message(() => Call(form, "t_dong_KeyDown", new KeyEventArgs(Keys.Return))));
                // The rejected search leaves the earlier two rows in place.
                Assert.Equal(2, Grid(form).Rows.Count);
            }
            using (FrmPost form = Search("없는동"))
            {
                // With an empty grid, both handlers return without closing the form or setting
                // p_Post.
                Call(form, "dataGridView1_DoubleClick");
                Call(form, "dataGridView1_KeyPress", Key('\r'));
                Assert.True(form.Visible);
                Assert.Null(form.p_Post);
            }
        }
    }
}
