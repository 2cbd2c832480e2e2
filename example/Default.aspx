<%@ Page Language="C#" %>
<%@ Register TagPrefix="btn" Namespace="Infragistics.WebUI.WebControls.Buttons" Assembly="WebUI.Buttons" %>
<%@ Import Namespace="System.ComponentModel" %>
<%@ Import Namespace="System.Text" %>
<script runat="server">
	/// <summary>
	/// The first request takes the horizontal alignment and the Click function from the query; a
	/// postback gets them back from the view state.
	/// </summary>
	void Page_Load(object sender, EventArgs e)
	{
		if (IsPostBack)
			return;

		string value = Request.QueryString["HorizontalAll"];
		if (value != null)
			Button1.Alignments.HorizontalAll = (HorizontalAlign)Enum.Parse(typeof(HorizontalAlign), value);
		value = Request.QueryString["Click"];
		if (value != null)
			Button1.ClientSideEvents.Click = value;
	}

	string EventsThatAreSet()
	{
		StringBuilder text = new StringBuilder();
		foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(Button1.ClientSideEvents))
		{
			string name = (string)property.GetValue(Button1.ClientSideEvents);
			if (name.Length > 0)
				text.Append("  " + property.Name + " = " + name + "\n");
		}
		return text.ToString();
	}
</script>
<html>
<body>
<form runat="server">
<btn:WebButtonBase ID="Button1" runat="server">
	<Alignments VerticalAll="Top" TextImage="ImageRight" />
	<Appearance ContentShift="Down">
		<Style ForeColor="Blue" CustomRules="cursor:pointer; color:Red" />
		<Image Url="up.gif" AlternateText="Up" Width="16px" Height="16px" />
		<InnerBorder Color="Red" Style="Solid" Width="1px" />
	</Appearance>
	<ClientSideEvents MouseOver="onOver" />
</btn:WebButtonBase>
<pre>
IsPostBack: <%= IsPostBack %>
Alignments: <%= Button1.Alignments %>
  HorizontalAll = <%= Button1.Alignments.HorizontalAll %>
  VerticalAll = <%= Button1.Alignments.VerticalAll %>
  VerticalImage = <%= Button1.Alignments.VerticalImage %>
  TextImage = <%= Button1.Alignments.TextImage %>
Appearance: <%= Button1.Appearance %>
  ContentShift = <%= Button1.Appearance.ContentShift %>
  Style.ForeColor = <%= Button1.Appearance.Style.ForeColor.Name %>
  Style.CustomRules = <%= Button1.Appearance.Style.CustomRules %>
  Image = <%= Button1.Appearance.Image.Url %>, <%= Button1.Appearance.Image.AlternateText %>, <%= Button1.Appearance.Image.Width %> x <%= Button1.Appearance.Image.Height %>
  InnerBorder = <%= Button1.Appearance.InnerBorder.Color.Name %> <%= Button1.Appearance.InnerBorder.Style %> <%= Button1.Appearance.InnerBorder.Width %>
ClientSideEvents: <%= Button1.ClientSideEvents %>
<%= EventsThatAreSet() %></pre>
</form>
</body>
</html>
