using System.Web.UI;

// 评星控件(PostStarScore、ShowStarScore)通过WebResource.axd取用的资源
[assembly: WebResource("Privodex.Common.Controls.StarScore.StarResource.star_src.png", "image/png")]
[assembly: WebResource("Privodex.Common.Controls.StarScore.StarResource.star_src.css", "text/css")]
[assembly: WebResource("Privodex.Common.Controls.StarScore.StarResource.star_src.js", "text/javascript")]
