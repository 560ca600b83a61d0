<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="DistributedCache._Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Site2</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Web farm: <asp:Label ID="lblWebFarm" runat="server" /></p>
        <div id="divCacheHit" runat="server" visible="false">
            <asp:Label ID="lblCacheHit" runat="server" Text="Cache hit" />
            <asp:Label ID="lblCacheHitInfo" runat="server" Text="The data came from MyCache." />
            <p><asp:Label ID="lblCacheRetrievalTime" runat="server" /></p>
            <p><asp:Label ID="lblData" runat="server" /></p>
        </div>
        <div id="divCacheMiss" runat="server" visible="false">
            <asp:Label ID="lblCacheMiss" runat="server" Text="Cache miss" />
            <asp:Label ID="lblCacheMissInfo" runat="server" Text="The data was read from the file and added to MyCache." />
            <p><asp:Label ID="lblData2" runat="server" /></p>
        </div>
    </form>
</body>
</html>
