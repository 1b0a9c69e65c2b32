<div class="lvg-portfolio"><img width="[ITEM_THUMBNAIL_WIDTH]" height="[ITEM_THUMBNAIL_HEIGHT]" alt="" /></div>
