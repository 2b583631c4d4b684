<%@ Page Language="C#" AutoEventWireup="true" CodeFile="showchat.aspx.cs" Inherits="showchat" %>
<html><head><meta http-equiv="refresh" content="3" /></head><body>
<asp:Label ID="Label1" runat="server" /><asp:Panel ID="pan" runat="server" />
</body></html>
