/*
 * Renders a score as a strip of stars beside or above a comment, all inside one table.
 * CreateChildControls builds the table from Score, Comment and TextStyle, and Render then finds
 * the comment cell by position and applies TextStyle to it. SaveViewState and LoadViewState carry
 * the control's own state and TextStyle's state as a Pair, so both survive postbacks.
 * TextItemStyle adds a DisplayTextAtBottom flag to a table cell style and stores it beside the
 * style's own state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Privodex.Common.Controls
{
    public class ShowStarScore : WebControl
    {
        private TextItemStyle _textStyle;
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TextItemStyle TextStyle
        {
            get
            {
                if (_textStyle == null)
                {
                    _textStyle = new TextItemStyle();
                }
                // Once the control tracks view state, the style is told to track as well, so
                // changes made to it after that point are saved with the control.
                if (base.IsTrackingViewState)
                {
                    ((IStateManager)_textStyle).TrackViewState();
                }
                return _textStyle;
            }
            set
            {
                _textStyle = value;
            }
        }
        [DefaultValue(0)]
        public int Score
        {
            // Score and Comment live in ViewState and default to 0 and an empty string when never
            // set.
            get
            {
                object obj = ViewState["Score"];
                if (obj != null)
                {
                    return Convert.ToInt32(obj);
                }
                return 0;
            }
            set
            {
                ViewState["Score"] = value;
            }
        }
        public string Comment
        {
            get
            {
                object obj = ViewState["Comment"];
                if (obj != null)
                {
                    return Convert.ToString(obj);
                }
                return string.Empty;
            }
            set
            {
                ViewState["Comment"] = value;
            }
        }
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // The table is built from the values at the time child controls are created, so later
            // changes to Score or Comment are not seen until the hierarchy is built again.
            CreateControlHierarchy();
        }
        /// <summary>
        /// The cell order built here must match the indexes PrepareControlForRender uses: with
        /// DisplayTextAtBottom the comment is Rows[1].Cells[0], otherwise it is Rows[0].Cells[0].
        /// </summary>
        protected virtual void CreateControlHierarchy()
        {
            Table table = new Table();
            //创建外层表的第一行
            TableRow row = new TableRow();
            table.Rows.Add(row);
            //创建外层表的第一列
            TableCell cell1 = new TableCell();
            CreateStars(cell1);
            //外层表的第二列
            TableCell cell2 = new TableCell();
            CreateComment(cell2);
            // 根据DisplayTextAtBottom，添加一或者两个cell
            if (this.TextStyle.DisplayTextAtBottom)
            {
                // With the text at the bottom, row 0 holds the stars and row 1 the comment;
                // otherwise one row holds the comment first, then the stars.
                row.Cells.Add(cell1);
                TableRow row2 = new TableRow();
                row2.Cells.Add(cell2);
                table.Rows.Add(row2);
            }
            else
            {
                row.Cells.Add(cell2);
                row.Cells.Add(cell1);
            }
            //将表添加到控件中
            Controls.Add(table);
        }
        private void CreateComment(TableCell cell)
        {
            cell.Text = Comment;
        }
        private void CreateStars(TableCell cell)
        {
            // Both divs use the same image: the outer one shows the band at y -26px repeated
            // across 260px, and the inner one shows the band at y 0 across Score times 26 pixels.
            string strSmallStarSource = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "Privodex.Common.Controls.StarScore.StarResource.star_src.png");
            Panel div = new Panel();
            div.Style.Add(HtmlTextWriterStyle.Width, "260px");
            div.Style.Add(HtmlTextWriterStyle.Height, "26px");
            div.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
            div.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
            div.Style.Add(HtmlTextWriterStyle.BackgroundImage, strSmallStarSource);
            div.Style.Add("background-position", "0px -26px");
            div.Style.Add("background-repeat", "repeat-x");
            cell.Controls.Add(div);
            Panel div_value = new Panel();
            // Each point is 26px, so Score 3 gives 78px and the outer 260px holds ten; a Score
            // above 10 gives a wider inner div that the outer overflow:hidden clips.
            string s = (Score * 26).ToString() + "px";
            div_value.Style.Add(HtmlTextWriterStyle.Width, s);
            div_value.Style.Add(HtmlTextWriterStyle.Height, "26px");
            div_value.Style.Add(HtmlTextWriterStyle.BackgroundImage, strSmallStarSource);
            div_value.Style.Add("background-position", "0px 0px");
            div_value.Style.Add("background-repeat", "repeat-x");
            div.Controls.Add(div_value);
        }
        protected override void Render(HtmlTextWriter writer)
        {
            PrepareControlForRender();
            base.Render(writer);
        }
        private void PrepareControlForRender()
        {
            if (Controls.Count < 1)
            {
                return;
            }
            Table table = (Table)Controls[0];
            table.CellSpacing = 0;//格与格之间的间距
            table.CellPadding = 0;//格与数据之间的间距(内边距)
            //根据DisplayTextAtBottom属性，设置文本的显示位置
            TableCell cell = null;
            if (TextStyle.DisplayTextAtBottom)
            {
                cell = table.Rows[1].Cells[0];
            }
            else
            {
                cell = table.Rows[0].Cells[0];
            }
            // ApplyStyle copies TextStyle's set properties onto the comment cell just before
            // rendering, so style changes made up to Render take effect.
            cell.ApplyStyle(TextStyle);
        }
        protected override object SaveViewState()
        {
            object baseState = base.SaveViewState();
            Pair state = new Pair();
            state.First = baseState;
            // TextStyle's part is itself a Pair of its base style state and the
            // DisplayTextAtBottom flag; LoadViewState must unpack First and Second in this same
            // order.
            state.Second = ((IStateManager)TextStyle).SaveViewState();
            return state;

        }
        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                Pair state = (Pair)savedState;
                base.LoadViewState(state.First);
                ((IStateManager)TextStyle).LoadViewState(state.Second);
            }
        }
    }
    public class TextItemStyle : TableItemStyle, IStateManager
    {
        /// <summary>
        /// Kept in a plain field rather than in the style's view state, so the explicit
        /// IStateManager members below save and restore it themselves.
        /// </summary>
        private bool _displayTextAtBottom;
        [NotifyParentProperty(true)]
        public bool DisplayTextAtBottom
        {
            get
            {
                return _displayTextAtBottom;
            }
            set
            {
                _displayTextAtBottom = value;
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return base.IsTrackingViewState;
            }
        }

        void IStateManager.LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                Pair state = (Pair)savedState;
                LoadViewState(state.First);
                // Convert.ToBoolean turns a missing value into false.
                _displayTextAtBottom = Convert.ToBoolean(state.Second);
            }
        }

        object IStateManager.SaveViewState()
        {
            Pair state = new Pair();
            object baseState = SaveViewState();
            state.First = baseState;
            state.Second = _displayTextAtBottom;
            return state;
        }

        /// <summary>
        /// The explicit interface members forward to the Style methods of the same name;
        /// ShowStarScore reaches them by casting TextStyle to IStateManager.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            TrackViewState();
        }
    }
}
