/*
 * Renders a score label beside a ten-star strip and reports the chosen score, either back to the
 * server by postback or to client script. CreateChildControls builds a one-row table: the first
 * cell holds Comment, and the second holds nested panels and a ten-item list. Render then attaches
 * each list item's mouse and click handlers, finding each piece by its fixed child position. On
 * postback, RaisePostBackEvent stores the score in view state and calls OnPostScore, which raises
 * PostScoreing, resizes and hides parts of the strip, then raises PostScored.
 * PrepareControlForRender and OnPostScore both cast children by index, so reordering the child
 * tree breaks them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.HtmlControls;

namespace Privodex.Common.Controls
{
    /// <summary>
    /// 带文字的评星控件
    /// </summary>
    public class PostStarScore : WebControl, IPostBackEventHandler, INamingContainer
    {
		#region field
        /// <summary>
        /// Kept in a plain field, not in view state, so on each request it starts as false unless
        /// it is set again.
        /// </summary>
        private bool _isclientsave = false;
        /// <summary>
        /// Hidden field name passed to the client omclick handler. It is used only when
        /// Isclientsave is true and is not kept in view state.
        /// </summary>
        private string _htmlhiname;
		#endregion

        #region property
        /// <summary>
        /// 获取或设置评分值
        /// </summary>
        [DefaultValueAttribute(0)]
        public Int32 Score
        {
            get
            {
                // Absent from view state until a postback sets it, so a new control reports 0.
                Object o = this.ViewState["Score"];
                if (o != null)
                {
                    return Convert.ToInt32(o);
                }
                else
                {
                    return 0;
                }
            }
            // Internal setter, so code outside this assembly changes the score through
            // RaisePostBackEvent.
            internal set
            {
                this.ViewState["Score"] = value;
            }
        }
        /// <summary>
        /// 获取或设置评分的说明
        /// </summary>
        public string Comment
        {
            get
            {
                Object o = this.ViewState["Comment"];
                if (o != null)
                {
                    return Convert.ToString(o);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.ViewState["Comment"] = value;
            }
        }

        /// <summary>
        /// 指定评分时是否保存在客户端
        /// </summary>
        public bool Isclientsave
        {
            get
            {
                return _isclientsave;
            }
            set
            {
                _isclientsave = value;
            }
        }
        /// <summary>
        /// 客户端保存时隐藏域的ID值
        /// </summary>
        public string Htmlhiname
        {
            get
            {
                return _htmlhiname;
            }
            set
            {
                _htmlhiname = value;
            }
        }
		#endregion

        #region 重写方法

        /// <summary>
        /// 重写父类中的CreateChildControls方法
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // The tree built here is the one PrepareControlForRender and OnPostScore later index
            // into: Controls[0] is the table and Rows[0].Cells[1] is the stars cell.
            this.CreateControlHierarchy();            
        }

        /// <summary>
        /// 创建控件的Table容器
        /// </summary>
        protected virtual void CreateControlHierarchy()
        {
            // One table with one row: cell 0 gets the comment text and cell 1 the stars. Later
            // lookups rely on the stars cell being index 1.
            Table tableTotal = new Table();

            TableRow row = new TableRow();
            tableTotal.Rows.Add(row);

            //创建评分说明的单元格
            TableCell cellOne = new TableCell();
            CreateComment(cellOne);

            row.Cells.Add(cellOne);


            //创建星星评分的单元格
            TableCell cellTwo = new TableCell();
            CreateStars(cellTwo);

            row.Cells.Add(cellTwo);

            this.Controls.Add(tableTotal);
        }

        /// <summary>
        /// 创建评分的文本说明左侧部分
        /// </summary>
        /// <param name="cell"></param>
        private void CreateComment(TableCell cell)
        {
            // Read once when the children are built, so a Comment assigned after
            // CreateChildControls has run does not reach this cell.
            cell.Text = Comment;
        }

        /// <summary>
        /// 创建右侧的10颗星
        /// </summary>
        /// <param name="cell"></param>
        private void CreateStars(TableCell cell)
        {
            // Adds a stylesheet link to Page.Header, so the page needs a server-side head element.
            // Every control instance that builds its children adds its own link.
            RegisterCSS();
            // URL of the embedded star image, used as the background of all three panels.
            string starPath = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "Privodex.Common.Controls.StarScore.StarResource.star_src.png");

            //用作容器层
            Panel panelBack = CreateBackPanel(starPath);
            cell.Controls.Add(panelBack);

            //用作容器层
            Panel panelCurrent = CreateCurrentPanel(starPath);

            //用作星星覆盖层
            Panel panelChange = CreateChangePanel(starPath);

            //创建用于交互数据的列表
            HtmlGenericControl list = CreateList();
            
            // Order matters: the list must be panelBack's child 0 and panelCurrent its child 1,
            // with panelChange as panelCurrent's child 0, because later code fetches them as
            // Controls[0], Controls[1] and Controls[0].
            panelBack.Controls.Add(list);
            panelBack.Controls.Add(panelCurrent);
            panelCurrent.Controls.Add(panelChange);

        }
        /// <summary>
        /// 注册相关CSS样式文件
        /// </summary>
        private void RegisterCSS()
        {
            string csspath= this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "Privodex.Common.Controls.StarScore.StarResource.star_src.css");

            HtmlLink css = new HtmlLink();
            css.Href = csspath;
            css.Attributes.Add("rel", "stylesheet");
            css.Attributes.Add("type", "text/css");

            this.Page.Header.Controls.Add(css);
        }
        /// <summary>
        /// 注册JS页
        /// </summary>
        private void RegisterJS()
        {
            string jspath = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "Privodex.Common.Controls.StarScore.StarResource.star_src.js");

            // Registered under the page's type with an empty key. ClientScriptManager keeps only
            // the first registration for a given type and key, so several star controls on one
            // page include the script once.
            Page.ClientScript.RegisterStartupScript(Page.GetType(), "","<script type='text/javascript' src='" + jspath+"'></script>");
        }

        /// <summary>
        /// 创建背景层容器
        /// </summary>
        /// <param name="starPath"></param>
        /// <returns></returns>
        private Panel CreateBackPanel(string starPath)
        {
            Panel panelBack = new Panel();
            // These fixed IDs become distinct per instance because this control is an
            // INamingContainer. The script receives the resulting ClientIDs.
            panelBack.ID = "divBg";
            panelBack.Style.Add(HtmlTextWriterStyle.BackgroundImage, starPath);
            panelBack.CssClass = "stars";
            return panelBack;
        }
        /// <summary>
        /// 创建选中层容器
        /// </summary>
        /// <param name="starPath"></param>
        /// <returns></returns>
        private Panel CreateCurrentPanel(string starPath)
        {
            Panel panelCurrent = new Panel();
            panelCurrent.ID = "divCur";
            panelCurrent.Style.Add(HtmlTextWriterStyle.BackgroundImage, starPath);
            panelCurrent.CssClass = "current";

            return panelCurrent;
        }
        /// <summary>
        /// 创建星星覆盖层容器
        /// </summary>
        /// <param name="starPath"></param>
        /// <returns></returns>
        private Panel CreateChangePanel(string starPath)
        {
            Panel panelChange = new Panel();
            panelChange.ID = "divChange";
            panelChange.Style.Add(HtmlTextWriterStyle.BackgroundImage, starPath);
            panelChange.CssClass = "change";

            return panelChange;
        }
        /// <summary>
        /// 创建列表
        /// </summary>
        /// <returns></returns>
        private HtmlGenericControl CreateList()
        {
            HtmlGenericControl ulist = new HtmlGenericControl("ul");
            ulist.ID = "ulist";
            ulist.Attributes.Add("class", "ulist");

            // Ten items valued 1 to 10; the item at index i stands for score i+1.
            for(int i=0;i<10;i++)
            {
                HtmlGenericControl list = new HtmlGenericControl("li");
                list.Attributes.Add("value", (i + 1).ToString());

                ulist.Controls.Add(list);
            }

            return ulist;
        }

        //设置属性
        protected override void Render(HtmlTextWriter writer)
        {
            // Handlers are attached during Render, after any postback event has already updated
            // the tree.
            this.PrepareControlForRender();
            base.Render(writer);
        }

        /// <summary>
        /// 调整控件的属性
        /// </summary>
        private void PrepareControlForRender()
        {
            // Returns without wiring anything when no child tree exists.
            if (this.Controls.Count < 1)
            {
                return;
            }

            // Casts assume the layout from CreateControlHierarchy and CreateStars.
            Table table = (Table)this.Controls[0];

            table.CellSpacing = 0;
            table.CellPadding = 0;

            TableCell cellTwo = table.Rows[0].Cells[1];

            Panel panelBack = (Panel)cellTwo.Controls[0];

            Panel panelCurrent = (Panel)panelBack.Controls[1];

            // cellTwo.Controls[0] is panelBack, so its first child is the ul.
            HtmlGenericControl list = (HtmlGenericControl)cellTwo.Controls[0].Controls[0];

            this.RegisterJS();

            // For the third item (i = 2) this yields title "3分", omover(..., 3) and a score
            // argument of "3".
            for (int i = 0; i < list.Controls.Count; i++)
            {
                HtmlGenericControl control = (HtmlGenericControl)list.Controls[i];

                //添加mouseover事件
                control.Attributes.Add("title", (i + 1).ToString() + "分");
                control.Attributes.Add("onmouseover", "omover('" + panelCurrent.ClientID + "'," + (i + 1) + ")");

                //添加mouseout事件
                control.Attributes.Add("onmouseout", "omout('" + panelCurrent.ClientID + "')");

                //添加onclick事件
                if (Isclientsave)
                {
                   // Client-side mode: omclick receives the hidden field name, the ClientIDs of
                   // the back panel, list and current panel, and the score, with no postback.
                   control.Attributes.Add("onclick", "omclick('"+_htmlhiname+"','" + panelBack.ClientID + "','" + list.ClientID + "','"+panelCurrent.ClientID+"'," + (i + 1) + ")");
                }
                else
                {
                   // Server mode: a click posts back to this control with the score string as
                   // eventArgument, which RaisePostBackEvent handles.
                   control.Attributes.Add("onclick", this.Page.ClientScript.GetPostBackClientHyperlink(this, (i+1).ToString()));
                }                
            }
        }

        /// <summary>
        /// 实现IPostBackEventHandler中声明的方法
        /// </summary>
        /// <param name="eventArgument"></param>
        public void RaisePostBackEvent(string eventArgument)
        {
            // An empty argument raises nothing and leaves Score unchanged.
            if (!string.IsNullOrEmpty(eventArgument))
            {
                // Builds the child tree first, because OnPostScore casts this.Controls[0] to the
                // table.
                this.EnsureChildControls();

                // A non-numeric argument makes Convert.ToInt32 throw a FormatException here.
                int score = Convert.ToInt32(eventArgument);
                this.Score = score;

                StarEventArgs args = new StarEventArgs();
                args.Score = score;

                this.OnPostScore(this, args);
            }
            
        }

        #endregion
        
        #region 自定义事件
        /// <summary>
        /// 正在评分的事件
        /// </summary>
        private EventHandler<StarEventArgs> _postScoreing;
        /// <summary>
        /// 正在评分的事件
        /// </summary>
        public event EventHandler<StarEventArgs> PostScoreing
        {
            add
            {
                _postScoreing += value;
            }
            remove
            {
                _postScoreing -= value;
            }
        }

        /// <summary>
        /// 已经完成评分时触发
        /// </summary>
        private EventHandler<StarEventArgs> _postScored;

        /// <summary>
        /// 已经完成评分时触发
        /// </summary>
        public event EventHandler< StarEventArgs> PostScored
        {
            add
            {
                _postScored += value;
            }
            remove
            {
                _postScored -= value;
            }
        }

        /// <summary>
        /// 触发评分事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPostScore(object sender,StarEventArgs e)
        {
            // Raised before the strip is updated. A handler that changes e.Score alters the title
            // and width set below, while Score keeps the posted value.
            if (_postScoreing != null)
            {
                _postScoreing(sender, e);
            }

            Table table = (Table)this.Controls[0];

            TableCell cellTwo = table.Rows[0].Cells[1];

            Panel panelBack = (Panel)cellTwo.Controls[0];

            panelBack.Attributes.Add("title", "评分："+e.Score.ToString());

            Panel panelCurrent = (Panel)panelBack.Controls[1];

            // 26 px per star: a score of 7 gives 182px.
            panelCurrent.Style.Add("width", (e.Score * 26) + "px");

            Panel panelChange = (Panel)panelCurrent.Controls[0];

            // Hiding the hover overlay here, and the list below, leaves the strip showing the
            // fixed score with no clickable items for this render.
            panelChange.Style.Add("display", "none");

            HtmlGenericControl list = (HtmlGenericControl)cellTwo.Controls[0].Controls[0];

            list.Style.Add("display", "none");

            // Raised after the visual update is in place.
            if (_postScored != null)
            {
                _postScored(sender, e);
            }
        }
        #endregion
    }
}
