<!-- [ITEM_OVERLAY_OPTIONS_LIST]
{"fade":"Fade in","slide":"Slide up"}
ITEM_OVERLAY_OPTIONS_DISPLAY -->
<div class="lvg-portfolio">[CONTENT_FRAGMENTS_LIST]<img width="[ITEM_THUMBNAIL_WIDTH]" height="[ITEM_THUMBNAIL_HEIGHT]" alt="" />[AFTER_ITEM_TITLE]</div>
