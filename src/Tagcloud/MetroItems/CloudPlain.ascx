<div class="lvg-tagcloud">[AW:TAGLIST]</div>
