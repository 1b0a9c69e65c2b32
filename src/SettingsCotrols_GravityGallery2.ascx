<%@ Control Language="C#" AutoEventWireup="true" Inherits="LanraVex.Modules.LanraVexGallery.SettingsCotrols_GravityGallery" %>
<%@ Register TagPrefix="dnn" Namespace="DotNetNuke.UI.UserControls" Assembly="DotNetNuke" %>
<div id="edgAdminSettingsWrapper" runat="server">
<asp:HiddenField ID="hfLoadGravity" runat="server" Value="load" />
<asp:Label ID="lblGravityGallerySettings" runat="server" Text="Gravity Gallery Settings" />
<div id="pnlPresets" runat="server">
<asp:Label ID="lblPresetsTitle" runat="server" Text="Presets Title" />
<asp:DataList ID="dlGravityPresets" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" OnItemCommand="dlGravityPresets_ItemCommand"><ItemTemplate><span class="lvg-preset"><img src='<%# Eval("Thumbnail") %>' alt="" /> <%# HttpUtility.HtmlEncode(Eval("Name")) %> <asp:LinkButton ID="lbApplyPreset" runat="server" CausesValidation="false" CommandName="Apply" CommandArgument='<%# Eval("PresetFileName") %>' Text="Apply" /></span></ItemTemplate></asp:DataList>
<dnn:LabelControl ID="lblUserCreatedPresets" runat="server" Text="User Created Presets" />
<asp:DropDownList ID="ddlUserCreatedPresets" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUserCreatedPresets_SelectedIndexChanged"></asp:DropDownList>
<dnn:LabelControl ID="lblSettingsFromOtherModulesOnThePortal" runat="server" Text="Settings From Other Modules On The Portal" />
<asp:DropDownList ID="ddlSettingsFromOtherModulesOnThePortal" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSettingsFromOtherModulesOnThePortal_SelectedIndexChanged"></asp:DropDownList>
</div>
<div id="divWidgetTypeSelection" runat="server" Visible="false">
<asp:Label ID="lblWidgetTypeSelection" runat="server" Text="Widget Type Selection" />
<dnn:LabelControl ID="lblSelectWidgetType" runat="server" Text="Select Widget Type" />
<asp:RadioButtonList ID="rblSelectWidgetType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rblSelectWidgetType_SelectedIndexChanged"><asp:ListItem Value="widget">Widget</asp:ListItem><asp:ListItem Value="tagcloud">Tag cloud</asp:ListItem></asp:RadioButtonList>
</div>
<div class="lvg-section">
<asp:Label ID="lblCustomizeDisplayTitle" runat="server" Text="Customize Display Title" />
<div><dnn:LabelControl ID="lblSelecttheme" runat="server" Text="Selecttheme" /> <asp:DropDownList ID="ddlThemeSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlThemeSelect_SelectedIndexChanged"></asp:DropDownList></div>
<div id="divStyleSelect" runat="server"><dnn:LabelControl ID="lblSelectCSSFile" runat="server" Text="Select CSSFile" /> <asp:DropDownList ID="ddlStyleSelect" runat="server" AppendDataBoundItems="true"></asp:DropDownList></div>
<table>
<tr id="trCategoryGalleryTemplateSelect" runat="server"><td><dnn:LabelControl ID="lblCategoryTemplateSelect" runat="server" Text="Category Template Select" /> <asp:DropDownList ID="ddlCategoryTemplateSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCategoryTemplateSelect_SelectedIndexChanged"></asp:DropDownList></td><td><dnn:LabelControl ID="lblGalleryTemplateSelect" runat="server" Text="Gallery Template Select" /> <asp:DropDownList ID="ddlGalleryTemplateSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGalleryTemplateSelect_SelectedIndexChanged"></asp:DropDownList></td></tr>
<tr><td><dnn:LabelControl ID="lblItemsTemaplteSelect" runat="server" Text="Items Temaplte Select" /> <asp:DropDownList ID="ddlItemsTemplateSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlItemsTemplateSelect_SelectedIndexChanged"></asp:DropDownList></td><td id="tdDetailsTemplateSelect" runat="server"><dnn:LabelControl ID="lblDetailsTemplateSelect" runat="server" Text="Details Template Select" /> <asp:DropDownList ID="ddlDetailsTemplateSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDetailsTemplateSelect_SelectedIndexChanged"></asp:DropDownList></td></tr>
<tr id="trPortfolioOverlaySelect" runat="server"><td><dnn:LabelControl ID="lbltrPortfolioOverlaySelect" runat="server" Text="tr Portfolio Overlay Select" /> <asp:DropDownList ID="ddlPortfolioOverlaySelect" runat="server"></asp:DropDownList></td></tr>
</table>
</div>
<asp:Panel ID="pnlGallerySelectionWrapper" runat="server">
<asp:Label ID="lblSelectCategoriesAndGalleriesToDisplay" runat="server" Text="Select Categories And Galleries To Display" />
<asp:Panel ID="pnlPortalSharing" runat="server">
<asp:Label ID="lblPortalSharing" runat="server" Text="Portal Sharing" />
<asp:DropDownList ID="ddlPortalSharing" runat="server" AppendDataBoundItems="true" DataTextField="PortalName" DataValueField="PortalId" AutoPostBack="true" OnSelectedIndexChanged="ddlPortalSharing_SelectedIndexChanged"><asp:ListItem Value="0">None</asp:ListItem></asp:DropDownList>
</asp:Panel>
<asp:UpdatePanel ID="upCategorySelection" runat="server" OnUnload="UpdatePanel_Unload"><ContentTemplate>
<asp:Label ID="lblSelectCategoriesToDisplay" runat="server" Text="Select Categories To Display" />
<asp:DataList ID="dlListOfCategories" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><ItemTemplate><a href="#" class="lvg-pick" data-box="tbSelectedCategories" data-id='<%# Eval("CategoryID") %>'><img src='<%# Eval("CatetoryImage.ThumbUrl") %>' alt="" /> <%# HttpUtility.HtmlEncode(Eval("Title")) %></a></ItemTemplate></asp:DataList>
<asp:Panel ID="pnlSelectCategoriesPager" runat="server">
<asp:Repeater ID="repPaggeingcategorieselection" runat="server" OnItemCommand="repPaggeingcategorieselection_ItemCommand"><ItemTemplate><asp:LinkButton ID="lbPage" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' CssClass='<%# Eval("Value") %>' Text='<%# Eval("ID") %>' /> </ItemTemplate></asp:Repeater>
</asp:Panel>
<asp:Panel ID="pnlSelectedCategoriesHtmlContainer" runat="server">
<asp:Label ID="lblSelectedCategoriesTitle" runat="server" Text="Selected Categories Title" />
<asp:Label ID="lblNoCategoriesSelectedMsg" runat="server" Text="No Categories Selected Msg" />
<asp:Literal ID="ListOfselectedcategories" runat="server" />
</asp:Panel>
<asp:UpdateProgress ID="upCategorySelectionProgress" runat="server" AssociatedUpdatePanelID="upCategorySelection"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
<asp:TextBox ID="tbSelectedCategories" runat="server" CssClass="lvg-selection" style="display:none" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="upGallerySelection" runat="server" OnUnload="UpdatePanel_Unload"><ContentTemplate>
<asp:Label ID="lblSelectGalleriesToDisplay" runat="server" Text="Select Galleries To Display" />
<asp:CheckBox ID="cbCategoryDisplayAllGalleries" runat="server" AutoPostBack="true" OnCheckedChanged="cbCategoryDisplayAllGalleries_CheckedChanged" />
<asp:Panel ID="gallerySelectionContainer" runat="server">
<asp:Button ID="btnSelectGaleriesFromCategories" runat="server" Text="Select Galeries From Categories" CausesValidation="false" OnClick="btnSelectGaleriesFromCategories_Click" />
<asp:DataList ID="dlListOfGalleries" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><ItemTemplate><a href="#" class="lvg-pick" data-box="tbSelectedGalleries" data-id='<%# Eval("GalleryID") %>'><img src='<%# Eval("GalleryImage.ThumbUrl") %>' alt="" /> <%# HttpUtility.HtmlEncode(Eval("Title")) %></a></ItemTemplate></asp:DataList>
<asp:Panel ID="pnlSelectGalleriessPager" runat="server">
<asp:Repeater ID="repPaggeingGalleryselection" runat="server" OnItemCommand="repPaggeingGalleryselection_ItemCommand"><ItemTemplate><asp:LinkButton ID="lbPage" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' CssClass='<%# Eval("Value") %>' Text='<%# Eval("ID") %>' /> </ItemTemplate></asp:Repeater>
</asp:Panel>
<asp:Panel ID="pnlSelectedGalleriesHtmlContainer" runat="server">
<asp:Label ID="lblSelectedGalleriesTitle" runat="server" Text="Selected Galleries Title" />
<asp:Label ID="lblNoGalleriesSelectedMsg" runat="server" Text="No Galleries Selected Msg" />
<asp:Literal ID="ListOfselectedGallery" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:UpdateProgress ID="upGallerySelectionProgress" runat="server" AssociatedUpdatePanelID="upGallerySelection"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
<asp:TextBox ID="tbSelectedGalleries" runat="server" CssClass="lvg-selection" style="display:none" />
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
<div id="divDieplayLevelSelection" runat="server">
<asp:Label ID="lblDisplayLevels" runat="server" Text="Display Levels" />
<div id="sectionCategories" runat="server">
<asp:Label ID="lblExternalCategoriesSectionToggle" runat="server" Text="External Categories Section Toggle" />
</div>
<asp:Label ID="lblExternalGalleriesSectionToggle" runat="server" Text="External Galleries Section Toggle" />
<asp:Label ID="lblExternalItemsSectionToggle" runat="server" Text="External Items Section Toggle" />
<asp:Label ID="lblExternalDetailsSectionToggle" runat="server" Text="External Details Section Toggle" />
</div>
<div id="divWidgetDisplayLevelSelection" runat="server">
<asp:Label ID="Label1" runat="server" Text="Label1" />
<asp:Label ID="lblWidgetCategoriesSectionToggle" runat="server" Text="Widget Categories Section Toggle" />
<asp:Label ID="lblWidgetGalleriesSectionToggle" runat="server" Text="Widget Galleries Section Toggle" />
</div>
<div id="divSettingsGroupCategories" runat="server">
<asp:Label ID="lblCategoryDisplayOptions" runat="server" Text="Category Display Options" />
<asp:CheckBox ID="cbDisplayCategoriesPage" runat="server" AutoPostBack="true" OnCheckedChanged="cbDisplayCategoriesPage_CheckedChanged" />
<asp:Label ID="lblCategoriesSectionToggle" runat="server" Text="Categories Section Toggle" />
<asp:Panel ID="pnlCategoryDisplayOptions" runat="server">
<div id="divCategoryThumbnailWidth" runat="server">
<dnn:LabelControl ID="lblCategoryThumbnailWidth" runat="server" Text="Category Thumbnail Width" />
<asp:TextBox ID="tbCategoryThumbnailWidth" runat="server" Text="200" />
<asp:RequiredFieldValidator ID="rfvtbCategoryThumbnailWidth" runat="server" ControlToValidate="tbCategoryThumbnailWidth" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbCategoryThumbnailWidth" runat="server" ControlToValidate="tbCategoryThumbnailWidth" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divCategoryThumbnailHeight" runat="server">
<dnn:LabelControl ID="lblCategoryThumbnailHeight" runat="server" Text="Category Thumbnail Height" />
<asp:TextBox ID="tbCategoryThumbnailHeight" runat="server" Text="150" />
<asp:RequiredFieldValidator ID="rfvtbCategoryThumbnailHeight" runat="server" ControlToValidate="tbCategoryThumbnailHeight" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbCategoryThumbnailHeight" runat="server" ControlToValidate="tbCategoryThumbnailHeight" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divCategoryShowTitle" runat="server">
<dnn:LabelControl ID="lblCategoryShowTitle" runat="server" Text="Category Show Title" />
<asp:CheckBox ID="cbCategoryShowTitle" runat="server" Checked="true" />
</div>
<div id="divCategoryTitleLimit" runat="server">
<dnn:LabelControl ID="lblCategoryTitleLimit" runat="server" Text="Category Title Limit" />
<asp:TextBox ID="tbCategoryTitleLimit" runat="server" Text="100" />
<asp:RequiredFieldValidator ID="rfvtbCategoryTitleLimit" runat="server" ControlToValidate="tbCategoryTitleLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbCategoryTitleLimit" runat="server" ControlToValidate="tbCategoryTitleLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divCategoryShowDescription" runat="server">
<dnn:LabelControl ID="lblCategoryShowDescription" runat="server" Text="Category Show Description" />
<asp:CheckBox ID="cbCategoryShowDescription" runat="server" />
</div>
<div id="divCategoryDescriptionLimit" runat="server">
<dnn:LabelControl ID="lblCategoryDescriptionLimit" runat="server" Text="Category Description Limit" />
<asp:TextBox ID="tbCategoryDescriptionLimit" runat="server" Text="500" />
<asp:RequiredFieldValidator ID="rfvtbCategoryDescriptionLimit" runat="server" ControlToValidate="tbCategoryDescriptionLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbCategoryDescriptionLimit" runat="server" ControlToValidate="tbCategoryDescriptionLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberofcategoryitemsperpage" runat="server">
<dnn:LabelControl ID="lblNumberofcategoryitemsperpage" runat="server" Text="Numberofcategoryitemsperpage" />
<asp:TextBox ID="tbNumberofcategoryitemsperpage" runat="server" Text="12" />
<asp:RequiredFieldValidator ID="rfvtbNumberofcategoryitemsperpage" runat="server" ControlToValidate="tbNumberofcategoryitemsperpage" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberofcategoryitemsperpage" runat="server" ControlToValidate="tbNumberofcategoryitemsperpage" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberOfCategoryPagingLinks" runat="server">
<dnn:LabelControl ID="lblNumberOfCategoryPagingLinks" runat="server" Text="Number Of Category Paging Links" />
<asp:TextBox ID="tbNumberOfCategoryPagingLinks" runat="server" Text="5" />
<asp:RequiredFieldValidator ID="rfvtbNumberOfCategoryPagingLinks" runat="server" ControlToValidate="tbNumberOfCategoryPagingLinks" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberOfCategoryPagingLinks" runat="server" ControlToValidate="tbNumberOfCategoryPagingLinks" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divCategoryDisplayNumberOfGalleries" runat="server">
<dnn:LabelControl ID="lblCategoryDisplayNumberOfGalleries" runat="server" Text="Category Display Number Of Galleries" />
<asp:CheckBox ID="cbCategoryDisplayNumberOfGalleries" runat="server" />
</div>
<div id="divCategoryDisplaySharingButtons" runat="server">
<dnn:LabelControl ID="lblCategoryDisplaySharingButtons" runat="server" Text="Category Display Sharing Buttons" />
<asp:CheckBox ID="cbCategoryDisplaySharingButtons" runat="server" />
</div>
<div id="divCategoryDisplayShowRSS" runat="server">
<dnn:LabelControl ID="lblCategoryDisplayShowRSS" runat="server" Text="Category Display Show RSS" />
<asp:CheckBox ID="cbCategoryDisplayShowRSS" runat="server" />
</div>
<dnn:LabelControl ID="lblCategoryDisplaySortingOptions" runat="server" Text="Category Display Sorting Options" />
<asp:DropDownList ID="ddlCategoryItemsSorting" runat="server"><asp:ListItem Value="0">Date created</asp:ListItem><asp:ListItem Value="1">Title</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlCategoryItemsSortingDirection" runat="server"><asp:ListItem Value="0">Ascending</asp:ListItem><asp:ListItem Value="1">Descending</asp:ListItem></asp:DropDownList>
</asp:Panel>
</div>
<div id="divSettingsGroupGalleries" runat="server">
<asp:Label ID="lblDisplayGalleriesPage" runat="server" Text="Display Galleries Page" />
<asp:CheckBox ID="cbDisplayGalleriesPage" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="cbDisplayGalleriesPage_CheckedChanged" />
<asp:Label ID="lblGalleriesSectionToggle" runat="server" Text="Galleries Section Toggle" />
<asp:Panel ID="pnlGalleryOptions" runat="server">
<div id="divGalleryThumbnailwidth" runat="server">
<dnn:LabelControl ID="lblGalleryThumbnailwidth" runat="server" Text="Gallery Thumbnailwidth" />
<asp:TextBox ID="tbGalleryThumbnailwidth" runat="server" Text="200" />
<asp:RequiredFieldValidator ID="rfvtbGalleryThumbnailwidth" runat="server" ControlToValidate="tbGalleryThumbnailwidth" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbGalleryThumbnailwidth" runat="server" ControlToValidate="tbGalleryThumbnailwidth" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divGalleryThumbnailheight" runat="server">
<dnn:LabelControl ID="lblGalleryThumbnailheight" runat="server" Text="Gallery Thumbnailheight" />
<asp:TextBox ID="tbGalleryThumbnailheight" runat="server" Text="150" />
<asp:RequiredFieldValidator ID="rfvtbGalleryThumbnailheight" runat="server" ControlToValidate="tbGalleryThumbnailheight" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbGalleryThumbnailheight" runat="server" ControlToValidate="tbGalleryThumbnailheight" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divGalleryDisplayTitle" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayTitle" runat="server" Text="Gallery Display Title" />
<asp:CheckBox ID="cbGalleryDisplayTitle" runat="server" Checked="true" />
</div>
<div id="divGalleryTitleLimit" runat="server">
<dnn:LabelControl ID="lblGalleryTitleLimit" runat="server" Text="Gallery Title Limit" />
<asp:TextBox ID="tbGalleryTitleLimit" runat="server" Text="100" />
<asp:RequiredFieldValidator ID="rfvtbGalleryTitleLimit" runat="server" ControlToValidate="tbGalleryTitleLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbGalleryTitleLimit" runat="server" ControlToValidate="tbGalleryTitleLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divGalleryDisplayDescription" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayDescription" runat="server" Text="Gallery Display Description" />
<asp:CheckBox ID="cbGalleryDisplayDescription" runat="server" />
</div>
<div id="divGalleryDescriptionLimit" runat="server">
<dnn:LabelControl ID="lblGalleryDescriptionLimit" runat="server" Text="Gallery Description Limit" />
<asp:TextBox ID="tbGalleryDescriptionLimit" runat="server" Text="500" />
<asp:RequiredFieldValidator ID="rfvtbGalleryDescriptionLimit" runat="server" ControlToValidate="tbGalleryDescriptionLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbGalleryDescriptionLimit" runat="server" ControlToValidate="tbGalleryDescriptionLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberofgalleryitemsperpage" runat="server">
<dnn:LabelControl ID="lblNumberofgalleryitemsperpage" runat="server" Text="Numberofgalleryitemsperpage" />
<asp:TextBox ID="tbNumberofgalleryitemsperpage" runat="server" Text="12" />
<asp:RequiredFieldValidator ID="rfvtbNumberofgalleryitemsperpage" runat="server" ControlToValidate="tbNumberofgalleryitemsperpage" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberofgalleryitemsperpage" runat="server" ControlToValidate="tbNumberofgalleryitemsperpage" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberofgallerypaginglinks" runat="server">
<dnn:LabelControl ID="lblNumberofgallerypaginglinks" runat="server" Text="Numberofgallerypaginglinks" />
<asp:TextBox ID="tbNumberofgallerypaginglinks" runat="server" Text="5" />
<asp:RequiredFieldValidator ID="rfvtbNumberofgallerypaginglinks" runat="server" ControlToValidate="tbNumberofgallerypaginglinks" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberofgallerypaginglinks" runat="server" ControlToValidate="tbNumberofgallerypaginglinks" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divGalleryDisplayOwnerInfo" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayOwnerInfo" runat="server" Text="Gallery Display Owner Info" />
<asp:CheckBox ID="cbGalleryDisplayOwnerInfo" runat="server" />
</div>
<div id="divGalleryDisplaySharingButtons" runat="server">
<dnn:LabelControl ID="lblGalleryDisplaySharingButtons" runat="server" Text="Gallery Display Sharing Buttons" />
<asp:CheckBox ID="cbGalleryDisplaySharingButtons" runat="server" />
</div>
<div id="divGalleryDisplayNumberOfGalleryViews" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNumberOfGalleryViews" runat="server" Text="Gallery Display Number Of Gallery Views" />
<asp:CheckBox ID="cbGalleryDisplayNumberOfGalleryViews" runat="server" />
</div>
<div id="divGalleryDisplayNumberOfGalleryItems" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNumberOfGalleryItems" runat="server" Text="Gallery Display Number Of Gallery Items" />
<asp:CheckBox ID="cbGalleryDisplayNumberOfGalleryItems" runat="server" />
</div>
<div id="divGalleryDisplayNumberOfGalleryImages" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNumberOfGalleryImages" runat="server" Text="Gallery Display Number Of Gallery Images" />
<asp:CheckBox ID="cbGalleryDisplayNumberOfGalleryImages" runat="server" />
</div>
<div id="divGalleryDisplayNumnberOfGalleryVideos" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNumnberOfGalleryVideos" runat="server" Text="Gallery Display Numnber Of Gallery Videos" />
<asp:CheckBox ID="cbGalleryDisplayNumnberOfGalleryVideos" runat="server" />
</div>
<div id="divGalleryDisplayNumnberOfGalleryAudios" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNumnberOfGalleryAudios" runat="server" Text="Gallery Display Numnber Of Gallery Audios" />
<asp:CheckBox ID="cbGalleryDisplayNumnberOfGalleryAudios" runat="server" />
</div>
<div id="divGalleryDisplayShowRss" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayShowRss" runat="server" Text="Gallery Display Show Rss" />
<asp:CheckBox ID="cbGalleryDisplayShowRss" runat="server" />
</div>
<div id="divGalleryDisplayBreadCrumbs" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayBreadCrumbs" runat="server" Text="Gallery Display Bread Crumbs" />
<asp:CheckBox ID="cbGalleryDisplayBreadCrumbs" runat="server" />
</div>
<dnn:LabelControl ID="lblGalleryDisplaySortiongOptions" runat="server" Text="Gallery Display Sortiong Options" />
<asp:DropDownList ID="ddlGalleryItemsSorting" runat="server"><asp:ListItem Value="0">Date created</asp:ListItem><asp:ListItem Value="1">Title</asp:ListItem><asp:ListItem Value="2">Views</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlGalleryItemsDirection" runat="server"><asp:ListItem Value="0">Ascending</asp:ListItem><asp:ListItem Value="1">Descending</asp:ListItem></asp:DropDownList>
<div id="trGalleryDisplayNewsLink" runat="server">
<dnn:LabelControl ID="lblGalleryDisplayNewsLink" runat="server" Text="Gallery Display News Link" />
<asp:CheckBox ID="cbGalleryDisplayNewsLink" runat="server" />
</div>
</asp:Panel>
</div>
<div id="divSettingsGroupItems" runat="server">
<asp:Label ID="lblDisplayListItemPage" runat="server" Text="Display List Item Page" />
<asp:CheckBox ID="cbDisplayListItemPage" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="cbDisplayListItemPage_CheckedChanged" />
<asp:Label ID="lblItemsSectionToggle" runat="server" Text="Items Section Toggle" />
<asp:Panel ID="pnlItemListOptions" runat="server">
<div id="divItemsListThumbnailwidth" runat="server">
<dnn:LabelControl ID="lblItemsListThumbnailwidth" runat="server" Text="Items List Thumbnailwidth" />
<asp:TextBox ID="tbItemsListThumbnailwidth" runat="server" Text="200" />
<asp:RequiredFieldValidator ID="rfvtbItemsListThumbnailwidth" runat="server" ControlToValidate="tbItemsListThumbnailwidth" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbItemsListThumbnailwidth" runat="server" ControlToValidate="tbItemsListThumbnailwidth" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListThumbnailheight" runat="server">
<dnn:LabelControl ID="lblItemsListThumbnailheight" runat="server" Text="Items List Thumbnailheight" />
<asp:TextBox ID="tbItemsListThumbnailheight" runat="server" Text="150" />
<asp:RequiredFieldValidator ID="rfvtbItemsListThumbnailheight" runat="server" ControlToValidate="tbItemsListThumbnailheight" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbItemsListThumbnailheight" runat="server" ControlToValidate="tbItemsListThumbnailheight" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListDisplayTitle" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayTitle" runat="server" Text="Items List Display Title" />
<asp:CheckBox ID="cbItemsListDisplayTitle" runat="server" Checked="true" />
</div>
<div id="divItemTitleLimit" runat="server">
<dnn:LabelControl ID="lblItemTitleLimit" runat="server" Text="Item Title Limit" />
<asp:TextBox ID="tbItemTitleLimit" runat="server" Text="100" />
<asp:RequiredFieldValidator ID="rfvtbItemTitleLimit" runat="server" ControlToValidate="tbItemTitleLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbItemTitleLimit" runat="server" ControlToValidate="tbItemTitleLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListDisplaySubtitle" runat="server">
<dnn:LabelControl ID="lblItemsListDisplaySubtitle" runat="server" Text="Items List Display Subtitle" />
<asp:CheckBox ID="cbItemsListDisplaySubtitle" runat="server" />
</div>
<div id="divItemSubtitleLimit" runat="server">
<dnn:LabelControl ID="lblItemSubtitleLimit" runat="server" Text="Item Subtitle Limit" />
<asp:TextBox ID="tbItemSubtitleLimit" runat="server" Text="100" />
<asp:RequiredFieldValidator ID="rfvtbItemSubtitleLimit" runat="server" ControlToValidate="tbItemSubtitleLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbItemSubtitleLimit" runat="server" ControlToValidate="tbItemSubtitleLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListDisplayDescription" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayDescription" runat="server" Text="Items List Display Description" />
<asp:CheckBox ID="cbItemsListDisplayDescription" runat="server" />
</div>
<div id="divItemDescriptionLimit" runat="server">
<dnn:LabelControl ID="lblItemDescriptionLimit" runat="server" Text="Item Description Limit" />
<asp:TextBox ID="tbItemDescriptionLimit" runat="server" Text="500" />
<asp:RequiredFieldValidator ID="rfvtbItemDescriptionLimit" runat="server" ControlToValidate="tbItemDescriptionLimit" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbItemDescriptionLimit" runat="server" ControlToValidate="tbItemDescriptionLimit" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberOfItemsListItemsPerPage" runat="server">
<dnn:LabelControl ID="lblNumberOfItemsListItemsPerPage" runat="server" Text="Number Of Items List Items Per Page" />
<asp:TextBox ID="tbNumberOfItemsListItemsPerPage" runat="server" Text="12" />
<asp:RequiredFieldValidator ID="rfvtbNumberOfItemsListItemsPerPage" runat="server" ControlToValidate="tbNumberOfItemsListItemsPerPage" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberOfItemsListItemsPerPage" runat="server" ControlToValidate="tbNumberOfItemsListItemsPerPage" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divNumberOfItemsListPagingLinks" runat="server">
<dnn:LabelControl ID="lblNumberOfItemsListPagingLinks" runat="server" Text="Number Of Items List Paging Links" />
<asp:TextBox ID="tbNumberOfItemsListPagingLinks" runat="server" Text="5" />
<asp:RequiredFieldValidator ID="rfvtbNumberOfItemsListPagingLinks" runat="server" ControlToValidate="tbNumberOfItemsListPagingLinks" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumberOfItemsListPagingLinks" runat="server" ControlToValidate="tbNumberOfItemsListPagingLinks" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListDisplayUploaderInfo" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayUploaderInfo" runat="server" Text="Items List Display Uploader Info" />
<asp:CheckBox ID="cbItemsListDisplayUploaderInfo" runat="server" />
</div>
<div id="divItemsListDisplayItemNumberOfViews" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayItemNumberOfViews" runat="server" Text="Items List Display Item Number Of Views" />
<asp:CheckBox ID="cbItemsListDisplayItemNumberOfViews" runat="server" />
</div>
<div id="divItemsListDisplayNumberOfLikes" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayNumberOfLikes" runat="server" Text="Items List Display Number Of Likes" />
<asp:CheckBox ID="cbItemsListDisplayNumberOfLikes" runat="server" />
</div>
<div id="divItemsListDisplayMediaRatingValue" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayMediaRatingValue" runat="server" Text="Items List Display Media Rating Value" />
<asp:CheckBox ID="cbItemsListDisplayMediaRatingValue" runat="server" />
</div>
<div id="divItemsListDisplayItemsShareButtons" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayItemsShareButtons" runat="server" Text="Items List Display Items Share Buttons" />
<asp:CheckBox ID="cbItemsListDisplayItemsShareButtons" runat="server" />
</div>
<div id="divItemsListDisplayMediaDownload" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayMediaDownload" runat="server" Text="Items List Display Media Download" />
<asp:CheckBox ID="cbItemsListDisplayMediaDownload" runat="server" />
</div>
<div id="divItemsListDisplayMediaType" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayMediaType" runat="server" Text="Items List Display Media Type" />
<asp:CheckBox ID="cbItemsListDisplayMediaType" runat="server" />
</div>
<div id="divItemListDisplayBreadCrumbs" runat="server">
<dnn:LabelControl ID="lblItemListDisplayBreadCrumbs" runat="server" Text="Item List Display Bread Crumbs" />
<asp:CheckBox ID="cbItemListDisplayBreadCrumbs" runat="server" />
</div>
<div id="divListItemNumberOfLatestCommentsToDisplay" runat="server">
<dnn:LabelControl ID="lblListItemNumberOfLatestCommentsToDisplay" runat="server" Text="List Item Number Of Latest Comments To Display" />
<asp:TextBox ID="tbListItemNumberOfLatestCommentsToDisplay" runat="server" Text="3" />
<asp:RequiredFieldValidator ID="rfvtbListItemNumberOfLatestCommentsToDisplay" runat="server" ControlToValidate="tbListItemNumberOfLatestCommentsToDisplay" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbListItemNumberOfLatestCommentsToDisplay" runat="server" ControlToValidate="tbListItemNumberOfLatestCommentsToDisplay" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divItemsListDisplayumberOfComments" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayumberOfComments" runat="server" Text="Items List Displayumber Of Comments" />
<asp:CheckBox ID="cbItemsListDisplayumberOfComments" runat="server" />
</div>
<div id="divItemsListDisplayItemsShowRss" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayItemsShowRss" runat="server" Text="Items List Display Items Show Rss" />
<asp:CheckBox ID="cbItemsListDisplayShowRss" runat="server" />
</div>
<div id="divItemsListDisplayEmailLink" runat="server">
<dnn:LabelControl ID="lbItemsListDisplayEmailLink" runat="server" Text="Items List Display Email Link" />
<asp:CheckBox ID="cbItemsListDisplayEmailLink" runat="server" />
</div>
<div id="divItemsListOpenMediaUrl" runat="server">
<dnn:LabelControl ID="lblItemsListOpenMediaUrl" runat="server" Text="Items List Open Media Url" />
<asp:CheckBox ID="cbItemsListOpenMediaUrl" runat="server" />
</div>
<div id="divItemsListOpenMediaUrlTarget" runat="server">
<dnn:LabelControl ID="lblItemsListOpenMediaUrlTarget" runat="server" Text="Items List Open Media Url Target" />
<asp:DropDownList ID="ddlItemsListOpenMediaUrlTarge" runat="server"><asp:ListItem Value="0">Same window</asp:ListItem><asp:ListItem Value="1">New window</asp:ListItem></asp:DropDownList>
</div>
<div id="divItemsListEnableUserImageReport" runat="server">
<dnn:LabelControl ID="lblItemsListEnableUserImageReport" runat="server" Text="Items List Enable User Image Report" />
<asp:CheckBox ID="cbItemsListEnableUserImageReport" runat="server" />
</div>
<div id="divItemsListDisplayLikeButtons" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayLikeButtons" runat="server" Text="Items List Display Like Buttons" />
<asp:CheckBox ID="cbItemsListDisplayLikeButtons" runat="server" AutoPostBack="true" OnCheckedChanged="cbItemsListDisplayLikeButtons_CheckedChanged" />
<div id="divItemListSocialButtonSelection" runat="server">
<asp:CheckBox ID="cbItemsListDisplayLikeButtonFacebook" runat="server" Text="Facebook" />
<asp:CheckBox ID="cbItemsListDisplayLikeButtonGooglePlus" runat="server" Text="Google+" />
<asp:CheckBox ID="cbItemsListDisplayLikeButtonTwitter" runat="server" Text="Twitter" />
<asp:CheckBox ID="cbItemsListDisplayLikeButtonPinterest" runat="server" Text="Pinterest" />
<asp:CheckBox ID="cbItemsListDisplayLikeButtonLinkedIn" runat="server" Text="LinkedIn" />
</div>
</div>
<dnn:LabelControl ID="lblListItemSortingOption" runat="server" Text="List Item Sorting Option" />
<asp:DropDownList ID="ddlListItemsSorting" runat="server"><asp:ListItem Value="0">Date created</asp:ListItem><asp:ListItem Value="1">Title</asp:ListItem><asp:ListItem Value="2">Views</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlListItemsSortingDirection" runat="server"><asp:ListItem Value="0">Ascending</asp:ListItem><asp:ListItem Value="1">Descending</asp:ListItem></asp:DropDownList>
<div id="trItemsListDisplayNewsLink" runat="server">
<dnn:LabelControl ID="lblItemsListDisplayNewsLink" runat="server" Text="Items List Display News Link" />
<asp:CheckBox ID="cbItemsListDisplayNewsLink" runat="server" />
</div>
<div id="trPortfolioOptions" runat="server">
<div id="divShowGalleryFilter" runat="server">
<dnn:LabelControl ID="lblShowGalleryFilter" runat="server" Text="Show Gallery Filter" />
<asp:CheckBox ID="cbShowGalleryFilter" runat="server" />
</div>
<div id="divLoadContentOnHover" runat="server">
<dnn:LabelControl ID="lblLoadContentOnHover" runat="server" Text="Load Content On Hover" />
<asp:CheckBox ID="cbLoadContentOnHover" runat="server" />
</div>
<div id="divPortfolioItemListDisplayAll" runat="server">
<dnn:LabelControl ID="lblPortfolioItemListDisplayAll" runat="server" Text="Portfolio Item List Display All" />
<asp:CheckBox ID="cbPortfolioItemListDisplayAll" runat="server" />
</div>
</div>
</asp:Panel>
</div>
<div id="divSettingsGroupDetails" runat="server">
<asp:Label ID="lblDisplayDetailsPage" runat="server" Text="Display Details Page" />
<asp:CheckBox ID="cbDisplayDetailsPage" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="cbDisplayDetailsPage_CheckedChanged" />
<asp:Label ID="lblDetailsSectionToggle" runat="server" Text="Details Section Toggle" />
<asp:Panel ID="pnlDetailsPageOptions" runat="server">
<div id="divDtailsThumbnailWidth" runat="server">
<dnn:LabelControl ID="lblDtailsThumbnailWidth" runat="server" Text="Dtails Thumbnail Width" />
<asp:TextBox ID="tbDetailsThumbnailWidth" runat="server" Text="800" />
<asp:RequiredFieldValidator ID="rfvtbDetailsThumbnailWidth" runat="server" ControlToValidate="tbDetailsThumbnailWidth" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbDetailsThumbnailWidth" runat="server" ControlToValidate="tbDetailsThumbnailWidth" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divDtailsThumbnailHeigh" runat="server">
<dnn:LabelControl ID="lblDtailsThumbnailHeight" runat="server" Text="Dtails Thumbnail Height" />
<asp:TextBox ID="tbDtailsThumbnailHeight" runat="server" Text="600" />
<asp:RequiredFieldValidator ID="rfvtbDtailsThumbnailHeight" runat="server" ControlToValidate="tbDtailsThumbnailHeight" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbDtailsThumbnailHeight" runat="server" ControlToValidate="tbDtailsThumbnailHeight" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divDetailsDisplayTitle" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayTitle" runat="server" Text="Details Display Title" />
<asp:CheckBox ID="cbDetailsDisplayTitle" runat="server" Checked="true" />
</div>
<div id="divDetailsDisplaySubtitle" runat="server">
<dnn:LabelControl ID="lblDetailsDisplaySubtitle" runat="server" Text="Details Display Subtitle" />
<asp:CheckBox ID="cbDetailsDisplaySubtitle" runat="server" />
</div>
<div id="divDetailsDisplayDescription" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayDescription" runat="server" Text="Details Display Description" />
<asp:CheckBox ID="cbDetailsDisplayDescription" runat="server" />
</div>
<div id="divDetailsDisplayUploaderInfo" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayUploaderInfo" runat="server" Text="Details Display Uploader Info" />
<asp:CheckBox ID="cbDetailsDisplayUploaderInfo" runat="server" />
</div>
<div id="divDetailsDisplayItemNumberOfViews" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayItemNumberOfViews" runat="server" Text="Details Display Item Number Of Views" />
<asp:CheckBox ID="cbDetailsDisplayItemNumberOfViews" runat="server" />
</div>
<div id="divDetailsDisplayNumberOfLikes" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayNumberOfLikes" runat="server" Text="Details Display Number Of Likes" />
<asp:CheckBox ID="cbDetailsDisplayNumberOfLikes" runat="server" />
</div>
<div id="divDetailsDisplayDisplayUsersWhoLikedMedia" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayDisplayUsersWhoLikedMedia" runat="server" Text="Details Display Display Users Who Liked Media" />
<asp:CheckBox ID="cbDetailsDisplayDisplayUsersWhoLikedMedia" runat="server" />
</div>
<div id="divDetailsNumberOfUsersWhoLikedMedia" runat="server">
<dnn:LabelControl ID="lblDetailsNumberOfUsersWhoLikedMedia" runat="server" Text="Details Number Of Users Who Liked Media" />
<asp:TextBox ID="tbDetailsNumberOfUsersWhoLikedMedia" runat="server" Text="10" />
<asp:RequiredFieldValidator ID="rfvtbDetailsNumberOfUsersWhoLikedMedia" runat="server" ControlToValidate="tbDetailsNumberOfUsersWhoLikedMedia" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbDetailsNumberOfUsersWhoLikedMedia" runat="server" ControlToValidate="tbDetailsNumberOfUsersWhoLikedMedia" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
</div>
<div id="divDetailsDisplayNumberOfDownloads" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayNumberOfDownloads" runat="server" Text="Details Display Number Of Downloads" />
<asp:CheckBox ID="cbDetailsDisplayNumberOfDownloads" runat="server" />
</div>
<div id="divDetailsDisplayMediaRatingValue" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayMediaRatingValue" runat="server" Text="Details Display Media Rating Value" />
<asp:CheckBox ID="cbDetailsDisplayMediaRatingValue" runat="server" />
</div>
<div id="divDetailsDisplayItemsShareButtons" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayItemsShareButtons" runat="server" Text="Details Display Items Share Buttons" />
<asp:CheckBox ID="cbDetailsDisplayItemsShareButtons" runat="server" />
</div>
<div id="divDetailsDisplayNumberOfComments" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayNumberOfComments" runat="server" Text="Details Display Number Of Comments" />
<asp:CheckBox ID="cbDetailsDisplayNumberOfComments" runat="server" />
</div>
<div id="divDetailsDisplayExifData" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayExifData" runat="server" Text="Details Display Exif Data" />
<asp:CheckBox ID="cbDetailsDisplayExifData" runat="server" />
</div>
<div id="divDetailsDisplayMediaType" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayMediaType" runat="server" Text="Details Display Media Type" />
<asp:CheckBox ID="cbDetailsDisplayMediaType" runat="server" />
</div>
<div id="divDetailsDisplayBreadCrumbs" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayBreadCrumbs" runat="server" Text="Details Display Bread Crumbs" />
<asp:CheckBox ID="cbDetailsDisplayBreadCrumbs" runat="server" />
</div>
<div id="divDetailsDisplayEmailLink" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayEmailLink" runat="server" Text="Details Display Email Link" />
<asp:CheckBox ID="cbDetailsDisplayEmailLink" runat="server" />
</div>
<div id="divDetailsDisplayEnableUserImageReport" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayEnableUserImageReport" runat="server" Text="Details Display Enable User Image Report" />
<asp:CheckBox ID="cbDetailsDisplayEnableUserImageReport" runat="server" />
</div>
<div id="divDetailsOpenMediaUrl" runat="server">
<dnn:LabelControl ID="lblDetailsOpenMediaUrl" runat="server" Text="Details Open Media Url" />
<asp:CheckBox ID="cbDetailsOpenMediaUrl" runat="server" />
</div>
<div id="divDetailsOpenMediaUrlTarget" runat="server">
<dnn:LabelControl ID="lblDetailsOpenMediaUrlTarget" runat="server" Text="Details Open Media Url Target" />
<asp:DropDownList ID="ddlDetailsOpenMediaUrlTarge" runat="server"><asp:ListItem Value="0">Same window</asp:ListItem><asp:ListItem Value="1">New window</asp:ListItem></asp:DropDownList>
</div>
<div id="divDetailsDisplayLikeButtons" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayLikeButtons" runat="server" Text="Details Display Like Buttons" />
<asp:CheckBox ID="cbDetailsDisplayLikeButtons" runat="server" AutoPostBack="true" OnCheckedChanged="cbDetailsDisplayLikeButtons_CheckedChanged" />
<div id="divDetailsSocialButtonSelection" runat="server">
<asp:CheckBox ID="cbDetailsDisplayLikeButtonFacebook" runat="server" Text="Facebook" />
<asp:CheckBox ID="cbDetailsDisplayLikeButtonGooglePlus" runat="server" Text="Google+" />
<asp:CheckBox ID="cbDetailsDisplayLikeButtonTwitter" runat="server" Text="Twitter" />
<asp:CheckBox ID="cbDetailsDisplayLikeButtonPinterest" runat="server" Text="Pinterest" />
<asp:CheckBox ID="cbDetailsDisplayLikeButtonLinkedIn" runat="server" Text="LinkedIn" />
</div>
</div>
<div id="trDetailsDisplayNewsLink" runat="server">
<dnn:LabelControl ID="lblDetailsDisplayNewsLink" runat="server" Text="Details Display News Link" />
<asp:CheckBox ID="cbDetailsDisplayNewsLink" runat="server" />
</div>
<div id="trPostCommentNotificationToJournal" runat="server">
<dnn:LabelControl ID="lblPostCommentNotificationToJournal" runat="server" Text="Post Comment Notification To Journal" />
<asp:CheckBox ID="cbPostCommentNotificationToJournal" runat="server" />
</div>
</asp:Panel>
</div>
<table>
<tr id="trListOfGravityModules" runat="server"><td><dnn:LabelControl ID="lblListOfGravityModules" runat="server" Text="List Of Gravity Modules" /></td>
<td><asp:DropDownList ID="ddllListOfGravityModules" runat="server"><asp:ListItem Value="0">Select a gallery module</asp:ListItem></asp:DropDownList></td>
<td><asp:Label ID="lblGravityModuleValidateEror" runat="server" Text="Gravity Module Validate Eror" /></td></tr>
<tr id="trAvatarProvider" runat="server"><td><dnn:LabelControl ID="lblAvatarProvider" runat="server" Text="Avatar Provider" /></td>
<td><asp:RadioButtonList ID="rblAvatarProvider" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">Gravatar</asp:ListItem><asp:ListItem Value="1">Portal profile</asp:ListItem></asp:RadioButtonList></td></tr>
<tr id="trSelectResiznigMethod" runat="server"><td><dnn:LabelControl ID="lblSelectResiznigMethod" runat="server" Text="Select Resiznig Method" /></td>
<td><asp:RadioButtonList ID="rblSelectResiznigMethod" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">Crop to fit</asp:ListItem><asp:ListItem Value="1">Stretch to fit</asp:ListItem><asp:ListItem Value="2">Keep aspect ratio</asp:ListItem></asp:RadioButtonList></td></tr>
<tr id="trEnableWebpImages" runat="server"><td><dnn:LabelControl ID="lblEnableWebpImages" runat="server" Text="Enable Webp Images" /></td>
<td><asp:CheckBox ID="cbEnableWebpImages" runat="server" /></td></tr>
<tr id="trWebpImageQuality" runat="server"><td><dnn:LabelControl ID="lblWebpImageQuality" runat="server" Text="Webp Image Quality" /></td>
<td><asp:TextBox ID="tbWebpImageQuality" runat="server" Text="80" /></td>
<td><asp:RequiredFieldValidator ID="rfvtbWebpImageQuality" runat="server" ControlToValidate="tbWebpImageQuality" Display="Dynamic" ErrorMessage="Required" /></td>
<td><asp:CompareValidator ID="cvtbWebpImageQuality" runat="server" ControlToValidate="tbWebpImageQuality" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" /></td>
<td><asp:RangeValidator ID="rvtbWebpImageQuality" runat="server" ControlToValidate="tbWebpImageQuality" Type="Integer" MinimumValue="1" MaximumValue="100" Display="Dynamic" ErrorMessage="1 to 100" /></td></tr>
<tr id="trUseMasonryLayout" runat="server"><td><dnn:LabelControl ID="lblUseMasonryLayout" runat="server" Text="Use Masonry Layout" /></td>
<td><asp:CheckBox ID="cbUseMasonryLayout" runat="server" /></td></tr>
<tr id="trSelectTypeOfMedia" runat="server"><td><dnn:LabelControl ID="lblSelectTypeOfMedia" runat="server" Text="Select Type Of Media" /></td>
<td><asp:CheckBoxList ID="cblMediaSelect" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="LanraVexGallerySelectVideo" Selected="True">Videos</asp:ListItem><asp:ListItem Value="ImageFile" Selected="True">Images</asp:ListItem><asp:ListItem Value="LanraVexGallerySelectAudio" Selected="True">Audio</asp:ListItem></asp:CheckBoxList></td>
<td><asp:CustomValidator ID="cvMedeaSelectValidator" runat="server" Display="Dynamic" ErrorMessage="Select at least one media type" /></td></tr>
<tr id="trLoadMediaByUserId" runat="server"><td><dnn:LabelControl ID="lblLoadMediaByUserId" runat="server" Text="Load Media By User Id" /></td>
<td><asp:CheckBox ID="cbLoadMediaByUserId" runat="server" /></td></tr>
<tr id="trImageSiteMap" runat="server"><td><dnn:LabelControl ID="lblImageSiteMap" runat="server" Text="Image Site Map" /></td>
<td><asp:HyperLink ID="hlArticleSitemap" runat="server" /></td></tr>
</table>
<div id="divTagWidgetOptions" runat="server">
<dnn:LabelControl ID="lblMaxNumberOfTags" runat="server" Text="Max Number Of Tags" />
<asp:TextBox ID="tbxMaxNumberOfTags" runat="server" Text="20" />
<asp:RequiredFieldValidator ID="rfvMaxNumberOfTags" runat="server" ControlToValidate="tbxMaxNumberOfTags" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvMaxNumberOfTags" runat="server" ControlToValidate="tbxMaxNumberOfTags" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
<dnn:LabelControl ID="lblTagsSortOrder" runat="server" Text="Tags Sort Order" />
<asp:DropDownList ID="ddlTagsSortOrder" runat="server"><asp:ListItem Value="0">Alphabetical</asp:ListItem><asp:ListItem Value="1">Popularity</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlTagsSortOrderType" runat="server"><asp:ListItem Value="0">Ascending</asp:ListItem><asp:ListItem Value="1">Descending</asp:ListItem></asp:DropDownList>
</div>
<div id="divPaginationOptions" runat="server">
<table>
<tr id="trGravityPaginationOptions" runat="server"><td><dnn:LabelControl ID="lblPagingTypeTitle" runat="server" Text="Paging Type Title" /></td>
<td><asp:RadioButtonList ID="rblSelectPaginationType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="Numeric" Selected="True">Page numbers</asp:ListItem><asp:ListItem Value="LoadMore">Load more</asp:ListItem></asp:RadioButtonList></td></tr>
<tr id="trPortfolioPaginationOptions" runat="server"><td><dnn:LabelControl ID="lblIsPaginationEnabled" runat="server" Text="Is Pagination Enabled" /></td>
<td><asp:CheckBox ID="cbIsPaginationEnabled" runat="server" /></td></tr>
</table>
</div>
<div id="divLightboxOptions" runat="server">
<asp:Label ID="lblLitghboxSetup" runat="server" Text="Litghbox Setup" />
<dnn:LabelControl ID="lblLightboxSetting" runat="server" Text="Lightbox Setting" />
<asp:RadioButtonList ID="rblLigtBoxSelection" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">Details page</asp:ListItem><asp:ListItem Value="1">Social media box</asp:ListItem><asp:ListItem Value="2">Lite lightbox</asp:ListItem><asp:ListItem Value="3">Lite lightbox with details</asp:ListItem></asp:RadioButtonList>
<asp:Panel ID="pnlSMBOptions" runat="server">
<dnn:LabelControl ID="lblsmbShowThumbnails" runat="server" Text="smb Show Thumbnails" />
<asp:CheckBox ID="cbSmbShowThumbnails" runat="server" />
<dnn:LabelControl ID="lblsmbShowDetailsPanel" runat="server" Text="smb Show Details Panel" />
<asp:CheckBox ID="cbSocialMediaBoxShowDetails" runat="server" />
<table id="tblSmbOPtions" runat="server">
<tr><td><dnn:LabelControl ID="lblSmbShowTitle" runat="server" Text="Smb Show Title" />
<asp:CheckBox ID="cbSmbShowTitle" runat="server" />
<dnn:LabelControl ID="lblSmbShowDescription" runat="server" Text="Smb Show Description" />
<asp:CheckBox ID="cbSmbShowDescription" runat="server" />
<dnn:LabelControl ID="lblsmbShowEmail" runat="server" Text="smb Show Email" />
<asp:CheckBox ID="cbsmbShowEmailLink" runat="server" />
<dnn:LabelControl ID="lblsmbShowUploaderInfo" runat="server" Text="smb Show Uploader Info" />
<asp:CheckBox ID="cbSmbShowUploaderInfo" runat="server" />
<dnn:LabelControl ID="lblSmbShowDownloadLink" runat="server" Text="Smb Show Download Link" />
<asp:CheckBox ID="cbSmbShowDownloadLink" runat="server" /></td></tr>
<tr id="trsmbSocialSharing" runat="server"><td><dnn:LabelControl ID="lblSocialMediaBoxShowSocialSharing" runat="server" Text="Social Media Box Show Social Sharing" /></td>
<td><asp:Panel ID="pnlSmbSocialSharingButons" runat="server">
<asp:CheckBox ID="cbSmbShowFacebook" runat="server" Text="Facebook" />
<asp:CheckBox ID="cbSmbShowGooglePlus" runat="server" Text="Google+" />
<asp:CheckBox ID="cbSmbShowTwitter" runat="server" Text="Twitter" />
<asp:CheckBox ID="cbSmbShowPintrest" runat="server" Text="Pinterest" />
<asp:CheckBox ID="cbSmbShowLinkedIn" runat="server" Text="LinkedIn" />
</asp:Panel></td></tr>
</table>
</asp:Panel>
<asp:Panel ID="pnlSMBLiteOptions" runat="server">
<dnn:LabelControl ID="lblSmbLiteShowTitle" runat="server" Text="Smb Lite Show Title" />
<asp:CheckBox ID="cbSmbLiteShowTitle" runat="server" />
<dnn:LabelControl ID="lblSmbLitewrapperResizeDuration" runat="server" Text="Smb Litewrapper Resize Duration" />
<asp:RadioButtonList ID="rblSmbLitewrapperResizeDuration" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">Fast</asp:ListItem><asp:ListItem Value="1" Selected="True">Normal</asp:ListItem><asp:ListItem Value="2">Slow</asp:ListItem></asp:RadioButtonList>
<dnn:LabelControl ID="lblSmbLiteShowSocialSharing" runat="server" Text="Smb Lite Show Social Sharing" />
<asp:Panel ID="pnlSmbLiteSocialSharingButons" runat="server">
<asp:CheckBox ID="cbSmbLiteShowFacebook" runat="server" Text="Facebook" />
<asp:CheckBox ID="cbSmbLiteShowGooglePlus" runat="server" Text="Google+" />
<asp:CheckBox ID="cbSmbLiteShowTwitter" runat="server" Text="Twitter" />
<asp:CheckBox ID="cbSmbLiteShowPintrest" runat="server" Text="Pinterest" />
<asp:CheckBox ID="cbSmbLiteShowLinkedIn" runat="server" Text="LinkedIn" />
</asp:Panel>
</asp:Panel>
</div>
<div id="divGoogleMaps" runat="server">
<asp:Label ID="lblGoogleMapsSetup" runat="server" Text="Google Maps Setup" />
<table>
<tr id="trGmapsInfo" runat="server" Visible="false"><td><asp:Label ID="lblSetupGoolgeMapsApiKey" runat="server" Text="Setup Goolge Maps Api Key" /></td></tr>
</table>
<dnn:LabelControl ID="lblEnableGoogleMaps" runat="server" Text="Enable Google Maps" />
<asp:CheckBox ID="cbEnableGoogleMaps" runat="server" />
<asp:Panel ID="pnlMapsOptions" runat="server">
<dnn:LabelControl ID="lblGoogleMapsWidth" runat="server" Text="Google Maps Width" />
<asp:TextBox ID="tbGoogleMapsWidth" runat="server" Text="100" />
<asp:RequiredFieldValidator ID="rfvGoogleMapsWidth" runat="server" ControlToValidate="tbGoogleMapsWidth" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvGoogleMapsWidth" runat="server" ControlToValidate="tbGoogleMapsWidth" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
<asp:RangeValidator ID="rvGoogleMapsWidthPixels" runat="server" ControlToValidate="tbGoogleMapsWidth" Type="Integer" MinimumValue="1" MaximumValue="4000" Display="Dynamic" ErrorMessage="1 to 4000" />
<asp:RangeValidator ID="rvGoogleMapsWidthPercent" runat="server" ControlToValidate="tbGoogleMapsWidth" Type="Integer" MinimumValue="1" MaximumValue="100" Display="Dynamic" ErrorMessage="1 to 100" />
<asp:RadioButtonList ID="rblMapWidthType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rblMapWidthType_SelectedIndexChanged"><asp:ListItem Value="True">Pixels</asp:ListItem><asp:ListItem Value="False" Selected="True">Percent</asp:ListItem></asp:RadioButtonList>
<dnn:LabelControl ID="lblGoogleMapsHeight" runat="server" Text="Google Maps Height" />
<asp:TextBox ID="tbGoogleMapsHeight" runat="server" Text="400" />
<asp:RequiredFieldValidator ID="rfvGoogleMapsHeight" runat="server" ControlToValidate="tbGoogleMapsHeight" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvGoogleMapsHeight" runat="server" ControlToValidate="tbGoogleMapsHeight" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
<dnn:LabelControl ID="lblGoogleMapsZoomLevel" runat="server" Text="Google Maps Zoom Level" />
<asp:TextBox ID="tbGoogleMapsZoomLevel" runat="server" Text="10" />
<asp:RequiredFieldValidator ID="rfvMapsZoomLevel" runat="server" ControlToValidate="tbGoogleMapsZoomLevel" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvMapsZoomLevel" runat="server" ControlToValidate="tbGoogleMapsZoomLevel" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
<dnn:LabelControl ID="lblGoogleMapType" runat="server" Text="Google Map Type" />
<asp:RadioButtonList ID="rblGoogleMapType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="ROADMAP" Selected="True">Road map</asp:ListItem><asp:ListItem Value="SATELLITE">Satellite</asp:ListItem><asp:ListItem Value="HYBRID">Hybrid</asp:ListItem><asp:ListItem Value="TERRAIN">Terrain</asp:ListItem></asp:RadioButtonList>
<dnn:LabelControl ID="lblGoogleMapsShowMarkerInfo" runat="server" Text="Google Maps Show Marker Info" />
<asp:CheckBox ID="cbGoogleMapsShowMarkerInfo" runat="server" />
</asp:Panel>
</div>
<asp:Panel ID="pnlRssSettingsWrapper" runat="server">
<asp:Label ID="lblRssSettings" runat="server" Text="Rss Settings" />
<dnn:LabelControl ID="lblNumberOfRSSLinks" runat="server" Text="Number Of RSSLinks" />
<asp:TextBox ID="tbNumerOfRSSLinks" runat="server" Text="10" />
<asp:RequiredFieldValidator ID="rfvtbNumerOfRSSLinks" runat="server" ControlToValidate="tbNumerOfRSSLinks" Display="Dynamic" ErrorMessage="Required" />
<asp:CompareValidator ID="cvtbNumerOfRSSLinks" runat="server" ControlToValidate="tbNumerOfRSSLinks" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ErrorMessage="Whole number" />
<dnn:LabelControl ID="lblRSSIncludeImageInDescription" runat="server" Text="RSSInclude Image In Description" />
<asp:CheckBox ID="cbRSSIncludeImageInDescription" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlSelectNewsInstance" runat="server">
<asp:Label ID="lblNewsInstanceConncetion" runat="server" Text="News Instance Conncetion" />
<dnn:LabelControl ID="lblNewsOpenDetails" runat="server" Text="News Open Details" />
<asp:DropDownList ID="ddlNewsOpenDetails" runat="server"><asp:ListItem Value="0">Select a news module</asp:ListItem></asp:DropDownList>
<asp:Label ID="lblNewsModuleValidateEror" runat="server" Text="News Module Validate Eror" />
</asp:Panel>
<asp:Panel ID="pnlCommunityModeWrapper" runat="server">
<asp:Label ID="lblCommunityMode" runat="server" Text="Community Mode" />
<table id="tblEnableCommunityMessage" runat="server">
<tr><td><asp:Label ID="lblEnableCommunityModeMessage" runat="server" Text="Enable Community Mode Message" /></td></tr>
</table>
<table id="tblEnableCommunitySettings" runat="server">
<tr><td><dnn:LabelControl ID="lblEnableCommunityMode" runat="server" Text="Enable Community Mode" />
<asp:CheckBox ID="cbEnableCommunityMode" runat="server" AutoPostBack="true" OnCheckedChanged="cbEnableCommunityMode_CheckedChanged" /></td></tr>
</table>
<table id="tblCommunitySettings" runat="server" Visible="false">
<tr><td><dnn:LabelControl ID="lblUserUploadInterface" runat="server" Text="User Upload Interface" />
<asp:RadioButtonList ID="rblUserUploadInterface" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="Simple" Selected="True">Simple</asp:ListItem><asp:ListItem Value="Advanced">Advanced</asp:ListItem></asp:RadioButtonList></td></tr>
</table>
</asp:Panel>
<asp:Panel ID="pnlUploadSettings" runat="server">
<asp:Label ID="lblUploadSettigns" runat="server" Text="Upload Settigns" />
<table id="tblUploadSettings" runat="server">
<tr><td><dnn:LabelControl ID="lblEnableUpload" runat="server" Text="Enable Upload" />
<asp:CheckBox ID="cbEnableUpload" runat="server" />
<dnn:LabelControl ID="lblEnableGalleryCreation" runat="server" Text="Enable Gallery Creation" />
<asp:CheckBox ID="cbEnableGalleryCreation" runat="server" />
<dnn:LabelControl ID="lblApproveUploadedImages" runat="server" Text="Approve Uploaded Images" />
<asp:CheckBox ID="cbApproveUploadedImages" runat="server" />
<dnn:LabelControl ID="lblSendApproveNotification" runat="server" Text="Send Approve Notification" />
<asp:CheckBox ID="cbSendApproveNotification" runat="server" />
<dnn:LabelControl ID="lblLimitUploadSize" runat="server" Text="Limit Upload Size" />
<asp:TextBox ID="tbLimitUploadSize" runat="server" Text="10240" />
<dnn:LabelControl ID="lblResizeUploadedImages" runat="server" Text="Resize Uploaded Images" />
<asp:CheckBox ID="cbResizeUploadedImages" runat="server" AutoPostBack="true" OnCheckedChanged="cbResizeUploadedImages_CheckedChanged" /></td></tr>
<tr id="trUploadResizeWidth" runat="server" Visible="false"><td><dnn:LabelControl ID="lblUploadResizeWidth" runat="server" Text="Upload Resize Width" /></td>
<td><asp:TextBox ID="tbUploadResizeWidth" runat="server" Text="1920" /></td></tr>
<tr id="trUploadResizeHeight" runat="server" Visible="false"><td><dnn:LabelControl ID="lblUploadResizeHeight" runat="server" Text="Upload Resize Height" /></td>
<td><asp:TextBox ID="tbUploadResizeHeight" runat="server" Text="1080" /></td></tr>
<tr id="trEnablePostToJournal" runat="server"><td><dnn:LabelControl ID="lblEnableJouranlPosting" runat="server" Text="Enable Jouranl Posting" /></td>
<td><asp:CheckBox ID="cbEnableJournalPosting" runat="server" AutoPostBack="true" OnCheckedChanged="cbEnableJournalPosting_CheckedChanged" /></td></tr>
<tr id="trAutoPostToJournal" runat="server"><td><dnn:LabelControl ID="lblAutoPostToJournal" runat="server" Text="Auto Post To Journal" /></td>
<td><asp:CheckBox ID="cbAutoPostingToJourmal" runat="server" /></td></tr>
<tr id="trListOfModules" runat="server"><td><dnn:LabelControl ID="lblListOfModules" runat="server" Text="List Of Modules" /></td>
<td><asp:DropDownList ID="ddlGalleryModuleList" runat="server"></asp:DropDownList></td></tr>
<tr id="trGroupDetails" runat="server"><td><dnn:LabelControl ID="lblGroupDetails" runat="server" Text="Group Details" /></td>
<td><asp:DropDownList ID="ddlGroupGalleryModuleList" runat="server"></asp:DropDownList></td></tr>
<tr><td><dnn:LabelControl ID="lblUploadEnableMediaManager" runat="server" Text="Upload Enable Media Manager" />
<asp:CheckBox ID="cbUploadEnableMediaManager" runat="server" />
<dnn:LabelControl ID="lblUploadEnableHtmlEditor" runat="server" Text="Upload Enable Html Editor" />
<asp:CheckBox ID="cbUploadEnableHtmlEditor" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:Panel ID="pnlCommentsSettings" runat="server">
<asp:Label ID="lblCommentsSettigns" runat="server" Text="Comments Settigns" />
<dnn:LabelControl ID="lblCommentsMustBeApproved" runat="server" Text="Comments Must Be Approved" />
<asp:CheckBox ID="cbCommentsMustBeApproved" runat="server" />
<dnn:LabelControl ID="lblSendNewCommentNotification" runat="server" Text="Send New Comment Notification" />
<asp:CheckBox ID="cbSendNewCommentNotification" runat="server" />
<dnn:LabelControl ID="lblSendNotificationToCommentAuthor" runat="server" Text="Send Notification To Comment Author" />
<asp:CheckBox ID="cbSendNotificationToCommentAuthor" runat="server" />
<dnn:LabelControl ID="lblSendCommentNotificationToMediaUploader" runat="server" Text="Send Comment Notification To Media Uploader" />
<asp:CheckBox ID="cbSendCommentNotificationToMediaUploader" runat="server" />
<table>
<tr id="trCaptchaInfo" runat="server" Visible="false"><td><asp:Label ID="lblCaptchaInfo" runat="server" Text="Captcha Info" /></td></tr>
</table>
<dnn:LabelControl ID="lblUseGoogleRecaptchaOnComments" runat="server" Text="Use Google Recaptcha On Comments" />
<asp:CheckBox ID="cbUseGoogleRecaptchaOnComments" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlCacheSettings" runat="server">
<asp:Label ID="lblCacheSettigns" runat="server" Text="Cache Settigns" />
<dnn:LabelControl ID="lblUseCache" runat="server" Text="Use Cache" />
<asp:CheckBox ID="cbUseCache" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlPermissionWrapper" runat="server">
<asp:Label ID="lblSetupPermissions" runat="server" Text="Setup Permissions" />
<asp:GridView ID="gvRolePermisionSettings" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvRolePermisionSettings_RowDataBound"><Columns>
<asp:TemplateField HeaderText="Role"><ItemTemplate><asp:HiddenField ID="hfRoleID" runat="server" Value='<%# Eval("RoleID") %>' /><asp:HiddenField ID="hfIsguestUser" runat="server" Value='<%# Convert.ToBoolean(Eval("IsGuestUser")) %>' /><asp:HiddenField ID="hfIsadminuser" runat="server" Value='<%# Eval("RoleName") %>' /><%# HttpUtility.HtmlEncode(Eval("RoleName")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="View"><ItemTemplate><asp:CheckBox ID="cbView" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanView")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Add"><ItemTemplate><asp:CheckBox ID="cbAdd" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanAdd")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image like"><ItemTemplate><asp:CheckBox ID="cbImageLike" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageLike")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload like"><ItemTemplate><asp:CheckBox ID="cbUploadLike" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadLike")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image comment"><ItemTemplate><asp:CheckBox ID="cbImageComment" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageComment")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload comment"><ItemTemplate><asp:CheckBox ID="cbUploadComment" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadComment")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image rate"><ItemTemplate><asp:CheckBox ID="cbImageRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Audio rate"><ItemTemplate><asp:CheckBox ID="cbAudioRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanAudioRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Video rate"><ItemTemplate><asp:CheckBox ID="cbVideoRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanVideoRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload rate"><ItemTemplate><asp:CheckBox ID="cbUploadRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadRate")) %>' /></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<asp:GridView ID="gvUserPermisionSettings" runat="server" AutoGenerateColumns="false" OnRowCommand="gvUserNotificationSettings_RowCommand"><Columns>
<asp:TemplateField HeaderText="User"><ItemTemplate><asp:HiddenField ID="hfUserID" runat="server" Value='<%# Eval("UserID") %>' /><asp:HiddenField ID="hfEmptyUsername" runat="server" Value='<%# Eval("Username") %>' /><%# HttpUtility.HtmlEncode(Eval("Username")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="View"><ItemTemplate><asp:CheckBox ID="cbView" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanView")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Add"><ItemTemplate><asp:CheckBox ID="cbAdd" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanAdd")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image like"><ItemTemplate><asp:CheckBox ID="cbImageLike" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageLike")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload like"><ItemTemplate><asp:CheckBox ID="cbUploadLike" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadLike")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image comment"><ItemTemplate><asp:CheckBox ID="cbImageComment" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageComment")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload comment"><ItemTemplate><asp:CheckBox ID="cbUploadComment" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadComment")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Image rate"><ItemTemplate><asp:CheckBox ID="cbImageRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanImageRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Audio rate"><ItemTemplate><asp:CheckBox ID="cbAudioRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanAudioRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Video rate"><ItemTemplate><asp:CheckBox ID="cbVideoRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanVideoRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Upload rate"><ItemTemplate><asp:CheckBox ID="cbUploadRate" runat="server" Checked='<%# Convert.ToBoolean(Eval("CanUploadRate")) %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbRemoveUser" runat="server" CausesValidation="false" CommandName="RemoveUser" CommandArgument='<%# Eval("UserID") %>' Text="Remove" /></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<asp:Label ID="lblAdduserMessage" runat="server" Text="" />
<asp:Label ID="lblUsernameToAdd" runat="server" Text="Username To Add" />
<asp:TextBox ID="tbUserNameToAdd" runat="server" Text="" />
<asp:LinkButton ID="lbUsernameAddPermissions" runat="server" CausesValidation="false" Text="Username Add Permissions" OnClick="lbUsernameAddPermissions_Click" />
</asp:Panel>
<asp:Label ID="lblSaveMessage" runat="server" Text="Save Message" Visible="false" />
<asp:LinkButton ID="btnSaveGravityGallerySettings" runat="server" Text="Save" OnClick="btnSaveGravityGallerySettings_Click" />
<asp:LinkButton ID="btnSaveCloseGravityGallerySettings" runat="server" Text="Save &amp; Close" OnClick="btnSaveCloseGravityGallerySettings_Click" />
<asp:LinkButton ID="btnCancelSaveGravitySettings" runat="server" CausesValidation="false" Text="Cancel" OnClick="btnCancelSaveGravitySettings_Click" />
<div id="pnlSavePresets" runat="server">
<asp:Label ID="lblSavePresetsTitle" runat="server" Text="Save Presets Title" />
<dnn:LabelControl ID="lblSaveCurrentSettingsAsPreset" runat="server" Text="Save Current Settings As Preset" />
<asp:TextBox ID="tbSavePreset" runat="server" Text="" />
<asp:LinkButton ID="btnSavePreset" runat="server" CausesValidation="false" Text="Save Preset" OnClick="btnSavePreset_Click" />
<asp:Label ID="lblSavePresetMessage" runat="server" Text="Save Preset Message" Visible="false" />
</div>
</div>
<asp:Literal ID="ltMessage" runat="server" />
<asp:ObjectDataSource ID="odsGallery" runat="server" TypeName="LanraVex.Modules.LanraVexGallery.GravityGalleryController" SelectMethod="LoadModuleCategories"><SelectParameters><asp:QueryStringParameter Name="moduleId" QueryStringField="mid" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
<script type="text/javascript">
    // Picking: each item of the category and gallery lists adds or removes its ID in the
    // comma-wrapped box that the server reads (",3,7,").
    function lvgSelection(box) { return $("input.lvg-selection[id$='" + box + "']"); }
    $(document).on("click", "a.lvg-pick", function () {
        var box = lvgSelection($(this).data("box")), id = "," + $(this).data("id") + ",";
        var value = box.val() || ",";
        if (value.indexOf(id) >= 0) { value = value.replace(id, ","); } else { value = value + $(this).data("id") + ","; }
        box.val(value === "," ? "" : value);
        $(this).toggleClass("selected");
        return false;
    });
    // Marks the picked galleries in the gallery list.
    function populateTree(value) {
        $("a.lvg-pick[data-box='tbSelectedGalleries']").each(function () {
            $(this).toggleClass("selected", (value || "").indexOf("," + $(this).data("id") + ",") >= 0);
        });
    }
</script>
