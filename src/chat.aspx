<%@ Page Language="C#" AutoEventWireup="true" CodeFile="chat.aspx.cs" Inherits="chat" %>
<html><body><form runat="server">
<asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" /><br />
<iframe src="showchat.aspx"></iframe><br />
<asp:TextBox ID="TextBox1" runat="server" OnTextChanged="TextBox1_TextChanged" />
<asp:Button ID="Button3" runat="server" Text="发送" OnClick="Button3_Click" />
<asp:Button ID="Button4" runat="server" Text="离开" OnClick="Button4_Click" />
</form></body></html>
