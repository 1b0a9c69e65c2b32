<%@ Page Language="C#" AutoEventWireup="true" Inherits="LanraVex.Modules.LanraVexGallery.GalleryGoogleSitemap" %>
