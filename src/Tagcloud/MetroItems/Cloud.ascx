<div class="lvg-tagcloud"><h3>[AW:CATEGORYTITLE]</h3>[AW:TAGLIST]</div>
