<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ViewPerformance.aspx.cs" Inherits="DistributedCache.ViewPerformance" %>
<!DOCTYPE html>
<html>
<head>
    <title>Site2 performance</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Web farm: <asp:Label ID="lblWebFarm" runat="server" /></p>
        <div id="divCacheHit" runat="server" visible="false">
            <asp:Label ID="lblCacheHit" runat="server" Text="Cache hit" />
            <asp:Label ID="lblCacheHitInfo" runat="server" Text="The data is in MyCache." />
            <p><asp:Label ID="lblCacheRetrievalTime" runat="server" /></p>
            <p><asp:Label ID="lblCacheRetrievalTimeFor100Data" runat="server" /></p>
            <p><asp:Label ID="lblCacheRetrievalTimeFor1000Data" runat="server" /></p>
        </div>
        <div id="divCacheMiss" runat="server" visible="false">
            <asp:Label ID="lblCacheMiss" runat="server" Text="Cache miss" />
            <asp:Label ID="lblCacheMissInfo" runat="server" Text="The data was read from the file and added to MyCache." />
        </div>
    </form>
</body>
</html>
