/*
 * Holds one site's configuration as plain read/write properties. Each getter returns what was last
 * assigned, and no setter validates, normalizes or clamps its value. String properties with
 * backing fields start as "", so an unconfigured value reads empty rather than null. String
 * auto-properties start as null, and the other auto-properties start as 0 or false. A few members
 * have non-zero defaults, such as page sizes of 20, image quality 80, watermark transparency 0.5,
 * font size 12 and template number "1". No member reads another, so properties can be set in any
 * order.
 */
namespace Privodex.Common.Config
{
    /// <summary>
    /// 网站配置类
    /// </summary>
    public class WebSetting
    {
        /// <summary>
        /// 防止域名没配置，造成空值
        /// </summary>
        private string _domain = "";
        /// <summary>
        /// Reads "" from its field until assigned, so callers get an empty string rather than null
        /// when no domain is configured.
        /// </summary>
        public string Domain
        {
            get { return _domain; }
            // The setter stores the value unchanged; assigning null replaces the empty-string
            // default with null.
            set { _domain = value; }
        }

        /// <summary>
        /// 页面面包屑路径
        /// </summary>
        private string _crumbsPath = "";
        /// <summary>
        /// 页面面包屑路径
        /// </summary>
        public string CrumbsPath
        {
            // Returns "" until a path is assigned.
            get { return _crumbsPath; }
            set { _crumbsPath = value; }
        }

        /// <summary>
        /// 站点名称
        /// </summary>        
        private string _siteName = "";
        /// <summary>
        /// 站点名称      
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        /// <summary>
        /// 站点首页标题
        /// </summary>
        private string _siteIndexTitle = "";
        /// <summary>
        /// 站点首页标题 
        /// </summary>
        public string SiteIndexTitle
        {
            get { return _siteIndexTitle; }
            set { _siteIndexTitle = value; }
        }

        /// <summary>
        /// Zero until set; no range check is applied to the id.
        /// </summary>
        private int _siteId = 0;
        /// <summary>
        /// 站点ID
        /// </summary>
        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        /// <summary>
        /// 站点ID列表
        /// </summary>
        public string SitesList { get; set; }
        /// <summary>
        /// An auto-property with no initializer, so it reads null until assigned, unlike the backed
        /// string members; it is a string while SiteId is an int.
        /// </summary>
        public string MainSiteId { get; set; }

        /// <summary>
        /// Also null until assigned, with no empty-string fallback.
        /// </summary>
        public string BackHomeUrl { get; set; }

        /// <summary>
        /// Starts empty so a read before configuration gives "" rather than null.
        /// </summary>
        private string _siteUrl = "";
        /// <summary>
        /// 站点URL
        /// </summary>
        public string SiteUrl
        {
            get { return _siteUrl; }
            set { _siteUrl = value; }
        }

        /// <summary>
        /// 信息类型:0.无类型；1式内网信息；2外网信息；3内外网信息
        /// </summary>
        public int IssueType { get; set; }

        /// <summary>
        /// 文件目录是否直接网站根目录
        /// </summary>
        public string SiteFilesDir { get; set; }

        /// <summary>
        /// 站点物理路径
        /// </summary>
        private string _webpath = "";
        /// <summary>
        /// 站点物理路径
        /// </summary>
        public string WebPath
        {
            // Returns "" until set; the path is stored as given, with no normalization or
            // trailing-separator handling.
            get { return _webpath; }
            set { _webpath = value; }
        }


        /// <summary>
        /// 日志文件物理路径
        /// </summary>
        private string _weblogpath = "";
        /// <summary>
        /// 日志文件物理路径
        /// </summary>
        public string WeblogPath
        {
            // Same empty default as WebPath, and likewise stored unchanged.
            get { return _weblogpath; }
            set { _weblogpath = value; }
        }

        /// <summary>
        /// 站点电话
        /// </summary>
        private string _webtel = "";
        /// <summary>
        /// 站点电话
        /// </summary>
        public string WebTel
        {
            get { return _webtel; }
            set { _webtel = value; }
        }

        /// <summary>
        /// 站点传真
        /// </summary>
        private string _webfax = "";
        /// <summary>
        /// 站点传真
        /// </summary>
        public string WebFax
        {
            get { return _webfax; }
            set { _webfax = value; }
        }

        /// <summary>
        /// 站点电子邮件
        /// </summary>
        private string _webemail = "";
        /// <summary>
        /// 站点电子邮件
        /// </summary>
        public string WebEmail
        {
            get { return _webemail; }
            set { _webemail = value; }
        }

        /// <summary>
        /// 站点信用代码
        /// </summary>
        private string _webcrod = "";
        /// <summary>
        /// 站点信用代码
        /// </summary>
        public string WebCrod
        {
            get { return _webcrod; }
            set { _webcrod = value; }
        }

        /// <summary>
        /// 站点版权信息
        /// </summary>
        private string _webcopyright = "";
        /// <summary>
        /// 站点版权信息
        /// </summary>
        public string WebCopyright
        {
            get { return _webcopyright; }
            set { _webcopyright = value; }
        }

        /// <summary>
        /// 站点关键词
        /// </summary>
        private string _webkeywords = "";
        /// <summary>
        /// 站点关键词
        /// </summary>
        public string WebKeywords
        {
            get { return _webkeywords; }
            set { _webkeywords = value; }
        }

        /// <summary>
        /// 站点简单描述
        /// </summary>
        private string _webdescription = "";
        /// <summary>
        /// 站点简单描述
        /// </summary>
        public string WebDescription
        {
            get { return _webdescription; }
            set { _webdescription = value; }
        }

        /// <summary>
        /// Log status defaults to 0 when not configured.
        /// </summary>
        private int _weblogstatus = 0;
        /// <summary>
        /// 站点日志状态
        /// </summary>
        public int WebLogStatus
        {
            get { return _weblogstatus; }
            set { _weblogstatus = value; }
        }

        /// <summary>
        /// 过滤关键字
        /// </summary>
        private string _webkillkeywords = "";
        /// <summary>
        /// 过滤关键字
        /// </summary>
        public string WebKillKeywords
        {
            // Stored as one string; it is not split or parsed here.
            get { return _webkillkeywords; }
            set { _webkillkeywords = value; }
        }

        /// <summary>
        /// Default page size 20; the setter takes any int, including 0 or a negative, and callers
        /// get it back unchanged.
        /// </summary>
        private int _webprosize = 20;
        /// <summary>
        /// 程序分页的size
        /// </summary>
        public int WebProSize
        {
            get { return _webprosize; }
            set { _webprosize = value; }
        }

        /// <summary>
        /// Same default of 20 as WebProSize, held in its own field so the two sizes can differ.
        /// </summary>
        private int _webnewssize = 20;
        /// <summary>
        /// 新闻分页size
        /// </summary>
        public int WebNewsSize
        {
            get { return _webnewssize; }
            set { _webnewssize = value; }
        }

        /// <summary>
        /// 安全登陆IP，控制登陆的ip区间
        /// </summary>
        public string SafeLoginIps { get; set; }


        /// <summary>
        /// 允许文件格式列表
        /// </summary>
        private string _webfiletype = "";
        /// <summary>
        /// 允许文件格式列表
        /// </summary>
        public string WebFileType
        {
            // Returns the stored list as one string; it is not split or parsed here.
            get { return _webfiletype; }
            set { _webfiletype = value; }
        }

        /// <summary>
        /// Upload limit defaults to 0; this class fixes no unit for it.
        /// </summary>
        private int _webfilesize = 0;
        /// <summary>
        /// 允许上传文件大小上限
        /// </summary>
        public int WebFileSize
        {
            get { return _webfilesize; }
            set { _webfilesize = value; }
        }

        /// <summary>
        /// Integer flag with 0 as default; the setter does not restrict it to 0 or 1.
        /// </summary>
        private int _isr_proxy = 0;
        /// <summary>
        /// 允许反向代理
        /// </summary>
        public int IsR_Proxy
        {
            get { return _isr_proxy; }
            set { _isr_proxy = value; }
        }

        /// <summary>
        /// Thumbnail width defaults to 0 until configured.
        /// </summary>
        private int _prowidth = 0;
        /// <summary>
        /// 产品图片缩略图宽度
        /// </summary>
        public int ProWidth
        {
            get { return _prowidth; }
            set { _prowidth = value; }
        }

        /// <summary>
        /// Height also defaults to 0; width and height are set independently of each other.
        /// </summary>
        private int _prohight = 0;
        /// <summary>
        /// 产品图片缩略图高度
        /// </summary>
        public int ProHight
        {
            get { return _prohight; }
            set { _prohight = value; }
        }

        /// <summary>
        /// Watermark switch held as an int, 0 by default.
        /// </summary>
        private int _iswatermark = 0;
        /// <summary>
        /// 开启水印
        /// </summary>
        public int IsWatermark
        {
            get { return _iswatermark; }
            set { _iswatermark = value; }
        }

        /// <summary>
        /// Defaults to 0; any int is stored as given.
        /// </summary>
        private int _watermarkstatus = 0;
        /// <summary>
        /// 水印状态
        /// </summary>
        public int WatermarkStatus
        {
            get { return _watermarkstatus; }
            set { _watermarkstatus = value; }
        }

        /// <summary>
        /// Default quality 80; the value is not clamped, so 150 or -5 would be stored as given.
        /// </summary>
        private int _imgquality = 80;
        /// <summary>
        /// 图像质量百分比
        /// </summary>
        public int ImgQuality
        {
            get { return _imgquality; }
            set { _imgquality = value; }
        }

        private string _imgwaterpath = "";
        /// <summary>
        /// 水印图像路径
        /// </summary>
        public string ImgWaterPath
        {
            // Empty path by default.
            get { return _imgwaterpath; }
            set { _imgwaterpath = value; }
        }

        /// <summary>
        /// Default 0.5 as a float; this class does not keep it within 0 to 1.
        /// </summary>
        private float _imgwatertransparency = 0.5F;
        /// <summary>
        /// 透明度
        /// </summary>
        public float ImgWaterTransparency
        {
            get { return _imgwatertransparency; }
            set { _imgwatertransparency = value; }
        }

        /// <summary>
        /// Empty by default.
        /// </summary>
        private string _watertext = "";
        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterText
        {
            get { return _watertext; }
            set { _watertext = value; }
        }

        /// <summary>
        /// 水印文字颜色
        /// </summary>
        public string WaterTextColor { get; set; }

        /// <summary>
        /// Font name is empty by default, so a consumer gets "" when none is set.
        /// </summary>
        private string _waterfont = "";
        /// <summary>
        /// 文字字体family
        /// </summary>
        public string WaterFont
        {
            get { return _waterfont; }
            set { _waterfont = value; }
        }

        /// <summary>
        /// Default size 12.
        /// </summary>
        private int _fontsize = 12;
        /// <summary>
        /// 文字字体大小
        /// </summary>
        public int FontSize
        {
            get { return _fontsize; }
            set { _fontsize = value; }
        }

        /// <summary>
        /// 正文图片首先宽度
        /// </summary>
        public string ContentImgWidth { get; set; }

        /// <summary>
        /// Int switch, 0 by default; the pattern it refers to is held in DateFormat.
        /// </summary>
        private int _isCustomDateStyle = 0;
        /// <summary>
        /// 启用自定义时间格式
        /// </summary>
        public int IsCustomDateStyle
        {
            get { return _isCustomDateStyle; }
            set { _isCustomDateStyle = value; }
        }

        /// <summary>
        /// Default pattern yyyy-MM-dd gives a four-digit year, two-digit month and two-digit day
        /// joined by hyphens when passed to DateTime.ToString.
        /// </summary>
        private string _dateFormat = "yyyy-MM-dd";
        /// <summary>
        /// 自定义时间格式
        /// </summary>
        public string DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }

        /// <summary>
        /// Defaults to 0; its summary lists 0, 1 and 2, and the setter accepts any int.
        /// </summary>
        private int _netPagerType = 0;
        /// <summary>
        /// 栏目首页显示信息类型:0新闻列表，1正文内容，2外链列表
        /// </summary>
        public int NetPagerType
        {
            get { return _netPagerType; }
            set { _netPagerType = value; }
        }

        /// <summary>
        /// Defaults to 0; other ints are stored as given.
        /// </summary>
        private int _isSpecialAlone = 0;
        /// <summary>
        /// 专题单列模式，0单列，1双列(左专题，右新闻列表)
        /// </summary>
        public int IsSpecialAlone
        {
            get { return _isSpecialAlone; }
            set { _isSpecialAlone = value; }
        }

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private int _isPinPaiRelyModule = 0;
        /// <summary>
        /// 品牌廊依赖模块(1依赖品牌;2依赖新闻)
        /// </summary>
        public int IsPinPaiRelyModule
        {
            get { return _isPinPaiRelyModule; }
            set { _isPinPaiRelyModule = value; }
        }

        /// <summary>
        /// 模板编号
        /// </summary>
        private string _templateno = "1";
        /// <summary>
        /// 模板编号
        /// </summary>
        public string TemplateNo
        {
            // Returns "1" when never set, from the field's initializer.
            get { return _templateno; }
            set { _templateno = value; }
        }
        /// <summary>
        /// 模板分类
        /// </summary>
        private string _templateclass = "";
        /// <summary>
        /// 模板分类
        /// </summary>
        public string TemplateClass
        {
            get { return _templateclass; }
            set { _templateclass = value; }
        }
        /// <summary>
        /// 模板名称 
        /// </summary>       
        private string _templatename = "";
        /// <summary>
        /// 模板名称 
        /// </summary>
        public string TemplateName
        {
            get { return _templatename; }
            set { _templatename = value; }
        }
        /// <summary>
        /// 模板路径
        /// </summary>
        private string _templatepath = "";
        /// <summary>
        /// 模板路径
        /// </summary>
        public string TemplatePath
        {
            // Empty until set.
            get { return _templatepath; }
            set { _templatepath = value; }
        }

        /// <summary>
        /// 是否静态站点
        /// </summary>
        public int IsStaticSite { get; set; }

        /// <summary>
        /// 开启统一登陆
        /// </summary>
        public bool IsSSO { get; set; }

        /// <summary>
        /// 阅读是否需要登陆
        /// </summary>
        public int ReadOnlineType { get; set; }
    }
}
