/*
 * Fills the module settings dropdowns from template folders on disk and renders thumbnail strips
 * for the galleries and categories a user has picked. BindTemplateSelectors picks one layout
 * branch from flags, lists .ascx files found under DefaultTemplateFolder plus the layout folder
 * plus CustomTemplateFolder, and loads that folder's Presets.xml into the style list. The
 * portfolio and carousel branches then run the four selection-changed handlers so dependent
 * controls follow the refilled lists. The two Build methods read comma-separated IDs from text
 * boxes, look them up through galleryController and write HTML into literal text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Xml;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Localization;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {

        private void BindTemplateSelectors(string DefaultTemplateFolder, string CustomTemplateFolder, string TemplateName)
        {

            // The flags are tested in order, so tag cloud wins over widget, and widget over
            // portfolio; when none is set the carousel branch runs.
            if (isGravityTagCloud)
            {

                // Tag cloud layouts use only item templates, so the details, category/gallery and
                // portfolio overlay rows are hidden.
                tdDetailsTemplateSelect.Visible = false;
                trCategoryGalleryTemplateSelect.Visible = false;
                trPortfolioOverlaySelect.Visible = false;

                // No separators are inserted, so CustomTemplateFolder must end with a slash; for
                // example "T/" + "Tagcloud/" + "Blue/" + "Items" maps "T/Tagcloud/Blue/Items".
                DirectoryInfo objDir = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Tagcloud/" + CustomTemplateFolder + "Items"));
                // When the folder is missing the list is not cleared and keeps whatever items it
                // already had.
                if (objDir.Exists)
                {
                    // Each file name, extension included, becomes both text and value of an item;
                    // GetFiles does not guarantee any particular order.
                    FileInfo[] objFiles = objDir.GetFiles("*.ascx");
                    ddlItemsTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlItemsTemplateSelect.Items.Add(objFile.Name);

                    }
                }


                // The selector starts hidden and empty, so repeated binding does not stack items
                // and it only shows when presets are found.
                divStyleSelect.Visible = false;

                ddlStyleSelect.Items.Clear();

                var PresetStylecontrolpath = DefaultTemplateFolder + "Tagcloud/" + CustomTemplateFolder + "Presets.xml";



                // Without a Presets.xml the style selector stays hidden and empty.
                if (File.Exists(Server.MapPath(PresetStylecontrolpath)))
                {
                    var list = new List<ListItem>();
                    var PresetStylecontrol = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched during Load.
                    PresetStylecontrol.XmlResolver = null;
                    PresetStylecontrol.Load(Server.MapPath(PresetStylecontrolpath));
                    // Only preset elements directly under a root presets element are matched.
                    XmlNodeList nodelist = PresetStylecontrol.SelectNodes("/presets/preset");
                    // A file with no matching presets leaves the selector hidden, without even the
                    // blank entry.
                    if (nodelist.Count > 0)
                    {
                        divStyleSelect.Visible = true;

                        foreach (XmlNode node in nodelist)
                        {
                            // Presets lacking either a path or a title attribute are skipped
                            // silently.
                            if (node.Attributes["path"] != null && node.Attributes["title"] != null)
                            {
                                // The title is shown to the user and the path is stored as the
                                // selected value.
                                list.Add(new ListItem(node.Attributes["title"].Value, node.Attributes["path"].Value));

                            }
                        }

                        // The blank-valued entry means no override style; ListControl.DataBind
                        // clears existing items unless AppendDataBoundItems is set, so its
                        // survival depends on that setting.
                        ddlStyleSelect.Items.Add(new ListItem(Localization.GetString("settings_disable_override_style", LocalResourceFile), ""));
                        // The bound objects are ListItems, so their own Text and Value properties
                        // serve as the text and value fields.
                        ddlStyleSelect.DataSource = list;
                        ddlStyleSelect.DataTextField = "Text";
                        ddlStyleSelect.DataValueField = "Value";
                        ddlStyleSelect.DataBind();

                    }

                }

            }
            else if (isGravityWidget)
            {

                // Widget layouts follow the tag cloud path exactly, reading from the Widget folder
                // instead.
                tdDetailsTemplateSelect.Visible = false;
                trCategoryGalleryTemplateSelect.Visible = false;
                trPortfolioOverlaySelect.Visible = false;

                DirectoryInfo objDir = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Widget/" + CustomTemplateFolder + "Items"));
                if (objDir.Exists)
                {
                    FileInfo[] objFiles = objDir.GetFiles("*.ascx");
                    ddlItemsTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlItemsTemplateSelect.Items.Add(objFile.Name);

                    }
                }


                divStyleSelect.Visible = false;

                ddlStyleSelect.Items.Clear();

                var PresetStylecontrolpath = DefaultTemplateFolder + "Widget/" + CustomTemplateFolder + "Presets.xml";



                if (File.Exists(Server.MapPath(PresetStylecontrolpath)))
                {
                    var list = new List<ListItem>();
                    var PresetStylecontrol = new XmlDocument();
                    PresetStylecontrol.XmlResolver = null;
                    PresetStylecontrol.Load(Server.MapPath(PresetStylecontrolpath));
                    XmlNodeList nodelist = PresetStylecontrol.SelectNodes("/presets/preset");
                    if (nodelist.Count > 0)
                    {
                        divStyleSelect.Visible = true;

                        foreach (XmlNode node in nodelist)
                        {
                            if (node.Attributes["path"] != null && node.Attributes["title"] != null)
                            {
                                list.Add(new ListItem(node.Attributes["title"].Value, node.Attributes["path"].Value));

                            }
                        }

                        ddlStyleSelect.Items.Add(new ListItem(Localization.GetString("settings_disable_override_style", LocalResourceFile), ""));
                        ddlStyleSelect.DataSource = list;
                        ddlStyleSelect.DataTextField = "Text";
                        ddlStyleSelect.DataValueField = "Value";
                        ddlStyleSelect.DataBind();

                    }

                }

            }
            else if (isGravityPortfolio)
            {


                // Portfolio keeps its other rows visible but refreshes only the item list here;
                // category, gallery and details lists keep their current contents.
                DirectoryInfo objDir = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Portfolio/" + CustomTemplateFolder + "Items"));
                if (objDir.Exists)
                {
                    FileInfo[] objFiles = objDir.GetFiles("*.ascx");
                    ddlItemsTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlItemsTemplateSelect.Items.Add(objFile.Name);

                    }
                }




                divStyleSelect.Visible = false;
                ddlStyleSelect.Items.Clear();

                var PresetStylecontrolpath = DefaultTemplateFolder + "Portfolio/" + CustomTemplateFolder + "Presets.xml";


                if (File.Exists(Server.MapPath(PresetStylecontrolpath)))
                {
                    // Here the selector becomes visible as soon as the file exists, even if it
                    // holds no preset entries.
                    divStyleSelect.Visible = true;
                    var list = new List<ListItem>();
                    var PresetStylecontrol = new XmlDocument();
                    PresetStylecontrol.XmlResolver = null;
                    PresetStylecontrol.Load(Server.MapPath(PresetStylecontrolpath));
                    XmlNodeList nodelist = PresetStylecontrol.SelectNodes("/presets/preset");
                    if (nodelist.Count > 0)
                    {
                        divStyleSelect.Visible = true;
                        foreach (XmlNode node in nodelist)
                        {
                            if (node.Attributes["path"] != null && node.Attributes["title"] != null)
                            {
                                list.Add(new ListItem(node.Attributes["title"].Value, node.Attributes["path"].Value));

                            }
                        }
                        ddlStyleSelect.Items.Add(new ListItem(Localization.GetString("settings_disable_override_style", LocalResourceFile), ""));
                        ddlStyleSelect.DataSource = list;
                        ddlStyleSelect.DataTextField = "Text";
                        ddlStyleSelect.DataValueField = "Value";
                        ddlStyleSelect.DataBind();

                    }

                }
                // The handlers are called directly with null sender and arguments, so their bodies
                // must not rely on either; they run in category, gallery, items, details order.
                ddlCategoryTemplateSelect_SelectedIndexChanged(null, null);
                ddlGalleryTemplateSelect_SelectedIndexChanged(null, null);
                ddlItemsTemplateSelect_SelectedIndexChanged(null, null);
                ddlDetailsTemplateSelect_SelectedIndexChanged(null, null);
            }
            else
            {


                // The carousel layout fills all four lists from its Category, Gallery, Items and
                // Details subfolders, each cleared only if its folder exists.
                DirectoryInfo objDircat = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Carousel/" + CustomTemplateFolder + "Category"));
                if (objDircat.Exists)
                {

                    FileInfo[] objFiles = objDircat.GetFiles("*.ascx");
                    ddlCategoryTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlCategoryTemplateSelect.Items.Add(objFile.Name);

                    }

                }

                DirectoryInfo objDirgal = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Carousel/" + CustomTemplateFolder + "Gallery"));
                if (objDirgal.Exists)
                {
                    FileInfo[] objFiles = objDirgal.GetFiles("*.ascx");
                    ddlGalleryTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlGalleryTemplateSelect.Items.Add(objFile.Name);

                    }

                }


                DirectoryInfo objDir = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Carousel/" + CustomTemplateFolder + "Items"));
                if (objDir.Exists)
                {
                    FileInfo[] objFiles = objDir.GetFiles("*.ascx");
                    ddlItemsTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles)
                    {
                        ddlItemsTemplateSelect.Items.Add(objFile.Name);

                    }
                }

                DirectoryInfo objDir1 = new DirectoryInfo(Server.MapPath(DefaultTemplateFolder + "Carousel/" + CustomTemplateFolder + "Details"));
                if (objDir1.Exists)
                {
                    FileInfo[] objFiles1 = objDir1.GetFiles("*.ascx");
                    ddlDetailsTemplateSelect.Items.Clear();
                    foreach (FileInfo objFile in objFiles1)
                    {
                        ddlDetailsTemplateSelect.Items.Add(objFile.Name);

                    }
                }




                divStyleSelect.Visible = false;
                ddlStyleSelect.Items.Clear();


                var PresetStylecontrolpath = DefaultTemplateFolder + "Carousel/" + CustomTemplateFolder + "Presets.xml";


                if (File.Exists(Server.MapPath(PresetStylecontrolpath)))
                {
                    divStyleSelect.Visible = true;
                    var list = new List<ListItem>();
                    var PresetStylecontrol = new XmlDocument();
                    PresetStylecontrol.XmlResolver = null;
                    PresetStylecontrol.Load(Server.MapPath(PresetStylecontrolpath));
                    XmlNodeList nodelist = PresetStylecontrol.SelectNodes("/presets/preset");
                    if (nodelist.Count > 0)
                    {
                        divStyleSelect.Visible = true;
                        foreach (XmlNode node in nodelist)
                        {
                            if (node.Attributes["path"] != null && node.Attributes["title"] != null)
                            {
                                list.Add(new ListItem(node.Attributes["title"].Value, node.Attributes["path"].Value));


                            }
                        }
                        ddlStyleSelect.Items.Add(new ListItem(Localization.GetString("settings_disable_override_style", LocalResourceFile), ""));
                        ddlStyleSelect.DataSource = list;
                        ddlStyleSelect.DataTextField = "Text";
                        ddlStyleSelect.DataValueField = "Value";
                        ddlStyleSelect.DataBind();

                    }
                }
                // Same direct handler calls as the portfolio branch, after all four carousel lists
                // are filled.
                ddlCategoryTemplateSelect_SelectedIndexChanged(null, null);
                ddlGalleryTemplateSelect_SelectedIndexChanged(null, null);
                ddlItemsTemplateSelect_SelectedIndexChanged(null, null);
                ddlDetailsTemplateSelect_SelectedIndexChanged(null, null);
            }


        }

        /// <summary>
        /// Turns the comma-separated gallery IDs into thumbnail markup and normalises the ID text
        /// box to only the galleries the lookup returned.
        /// </summary>
        private void BuildSelectedGalleriesList()
        {
            // A clearing div opens the markup and another closes it, so floated thumbnails do not
            // spill into later content.
            ListOfselectedGallery.Text = "<div style=\"float:none; clear:both;\"> </div>";
            // Text holding only commas or spaces, such as ",," or " , ", counts as empty; the
            // lookup is skipped and the text box is left unchanged.
            if (tbSelectedGalleries.Text.Replace(",", string.Empty).Trim() != string.Empty)
            {
                // Trim(',') strips only outer commas, so ",3,7," is passed as "3,7"; the selected
                // category IDs are passed alongside.
                var selectedGalleries = galleryController.LoadGalleriesFromGalleryIDAndCategoryIDList(tbSelectedGalleries.Text.Trim(','), tbSelectedCategories.Text.Trim(','));
                // Cleared before rebuilding, so if no gallery is found the box ends up empty.
                tbSelectedGalleries.Text = string.Empty;
                if (selectedGalleries.Count > 0)
                {
                    // Rebuilt with a comma at each end, for example ",3,7,", keeping only IDs the
                    // lookup returned, in its order.
                    tbSelectedGalleries.Text = ",";
                    foreach (var g in selectedGalleries)
                    {
                        tbSelectedGalleries.Text += g.GalleryID + ",";
                        // The gallery ID fills three data-tooltip attributes; the thumbnail URL
                        // and the "gallery / category" title pass through HtmlAttributeEncode
                        // before being placed in attributes.
                        ListOfselectedGallery.Text += "<div class=\"galselectionitem\" data-tooltip=\"" + g.GalleryID + "\"><a href=\"#\" data-tooltip=\"" + g.GalleryID + "\"><img class=\"TooltipThumb\"  data-tooltip=\"" + g.GalleryID + "\" alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(g.GalleryImage.ThumbUrl) + "\" title=\"" + HttpUtility.HtmlAttributeEncode(g.Title + " / " + g.ParentCategory.Title) + "\"></a></div>";
                    }
                }
            }

            ListOfselectedGallery.Text += "<div style=\"float:none; clear:both;\"> </div>";
        }

        /// <summary>
        /// Builds category thumbnail markup the same way, but leaves tbSelectedCategories as it is.
        /// </summary>
        private void BuildSelectedCategoriesList()
        {
            ListOfselectedcategories.Text = "<div style=\"float:none; clear:both;\"> </div>";
            // As with galleries, a value of only commas or spaces skips the lookup and yields just
            // the two clearing divs.
            if (tbSelectedCategories.Text.Replace(",", string.Empty).Trim() != string.Empty)
            {
                var selectedcategories = galleryController.GetCategoresbyBycategoryIDList(tbSelectedCategories.Text.Trim(','));
                if (selectedcategories.Count > 0)
                {
                    foreach (var c in selectedcategories)
                    {
                        // Each category contributes one thumbnail whose ID fills the tooltip
                        // attributes and whose encoded title becomes the hover text.
                        ListOfselectedcategories.Text += "<div class=\"catselectionitem\" data-tooltip=\"" + c.CategoryID + "\"><a href=\"#\" data-tooltip=\"" + c.CategoryID + "\"><img class=\"TooltipThumb\"  data-tooltip=\"" + c.CategoryID + "\" alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(c.CatetoryImage.ThumbUrl) + "\" title=\"" + HttpUtility.HtmlAttributeEncode(c.Title) + "\"></a></div>";
                    }
                }
            }

            // The closing clearing div is appended whether or not any category was found.
            ListOfselectedcategories.Text += "<div style=\"float:none; clear:both;\"> </div>";
        }


    }
}
