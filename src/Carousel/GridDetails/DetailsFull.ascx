<div class="lvg-details"><img width="[ITEM_THUMBNAIL_WIDTH]" height="[ITEM_THUMBNAIL_HEIGHT]" alt="" />[AFTER_ITEM_TITLE]<p>[ITEM_DESCRIPTION]</p><span>[LIKES]</span></div>
