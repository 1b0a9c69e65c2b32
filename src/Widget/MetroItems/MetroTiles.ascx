<div class="lvg-widget"><h3>[AW:CATEGORYTITLE]</h3><img width="[GALLERY_THUMBNAIL_WIDTH]" alt="" />[PAGE_LINKS]</div>
