<div class="lvg-widget"><img width="[GALLERY_THUMBNAIL_WIDTH]" alt="" /></div>
