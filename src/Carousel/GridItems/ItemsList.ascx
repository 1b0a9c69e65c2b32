<div class="lvg-item"><img width="[ITEM_THUMBNAIL_WIDTH]" height="[ITEM_THUMBNAIL_HEIGHT]" alt="" />[AFTER_ITEM_TITLE]<p>[ITEM_DESCRIPTION]</p></div>[PAGE_LINKS]
