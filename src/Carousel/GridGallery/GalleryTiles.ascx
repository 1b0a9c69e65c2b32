<div class="lvg-gallery"><img width="[GALLERY_THUMBNAIL_WIDTH]" height="[GALLERY_THUMBNAIL_HEIGHT]" alt="" /></div>
