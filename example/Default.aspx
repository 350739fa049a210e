<%@ Page Language="C#" %>
<%@ Import Namespace="Privodex.Common.Config" %>
<%@ Import Namespace="Privodex.Common.Controls" %>
<%@ Import Namespace="Privodex.Common.Files" %>
<%@ Register Assembly="Privodex.Common" Namespace="Privodex.Common.Controls" TagPrefix="pv" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        litSiteName.Text = HttpUtility.HtmlEncode(SiteInfoConfig._WebSetting.SiteName);
        litPager.Text = PrivodexPager.GetNetPager(95, 10, 3, 5, "Default.aspx", AppSetting.StrUrlSuffix);
    }

    protected void StarPosted(object sender, StarEventArgs e)
    {
        litScore.Text = "Score: " + postStars.Score;
    }

    protected void UploadClick(object sender, EventArgs e)
    {
        litUpload.Text = HttpUtility.HtmlEncode(new UpLoad().fileSaveAs(fileUpload.PostedFile, 1, "USERS", false, "", "/html/upload/users/"));
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Example site</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h1 id="siteName"><asp:Literal ID="litSiteName" runat="server" /></h1>
        <pv:ShowStarScore ID="showStars" runat="server" Score="3" Comment="Rating" />
        <pv:PostStarScore ID="postStars" runat="server" Comment="Your vote" OnPostScored="StarPosted" />
        <p id="score"><asp:Literal ID="litScore" runat="server" /></p>
        <asp:Literal ID="litPager" runat="server" />
        <p>
            <asp:FileUpload ID="fileUpload" runat="server" />
            <asp:Button ID="btnUpload" runat="server" Text="Upload" OnClick="UploadClick" />
        </p>
        <p id="upload"><asp:Literal ID="litUpload" runat="server" /></p>
    </form>
</body>
</html>
