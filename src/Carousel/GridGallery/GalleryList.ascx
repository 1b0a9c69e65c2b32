<div class="lvg-gallery"><img width="[GALLERY_THUMBNAIL_WIDTH]" height="[GALLERY_THUMBNAIL_HEIGHT]" alt="" />[BEFORE_GALLERY_TITLE]<span>[GALLERY_ITEM_COUNT]</span>[PAGE_LINKS]</div>
