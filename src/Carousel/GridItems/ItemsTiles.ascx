<div class="lvg-item"><img width="[ITEM_THUMBNAIL_WIDTH]" height="[ITEM_THUMBNAIL_HEIGHT]" alt="" /></div>
