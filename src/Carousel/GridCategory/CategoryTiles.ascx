<div class="lvg-category"><img src="[AW:CATEGORYTHUMBURL]" width="[AW:GALLERYTHUMBNAILTHUMBNAILSELECTION:THUMBNAILWIDTH]" alt="" /></div>
