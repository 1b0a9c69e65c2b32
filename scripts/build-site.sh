#!/usr/bin/env bash
# Builds the runnable site into the folder given (default: out/site): bin/, the host page and
# web.config, the module folder and the browser scripts.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
site="$(mkdir -p "${1:-$root/out/site}" && cd "${1:-$root/out/site}" && pwd)"
module="$site/DesktopModules/LanraVexGallery"

dotnet build "$root/src/LanraVexGallery.csproj" -c Release -o "$site/bin" --nologo -v quiet
(cd "$root" && [ -d node_modules/jqwidgets-scripts ] || npm install --no-audit --no-fund --silent)

mkdir -p "$module/scripts/jqx" "$site/scripts" "$site/App_Data"
cp -r "$root/stubs/Host/web.config" "$root/stubs/Host/Default.aspx" "$root/stubs/Host/App_Code" "$site/"
tar -C "$root/src" --exclude=./bin --exclude=./obj --exclude='*.cs' --exclude='*.csproj' --exclude='*.sql' -cf - . | tar -C "$module" -xf -
cp "$root/node_modules/jquery/dist/jquery.js" "$site/scripts/jquery.js"
cp "$root/node_modules/jqwidgets-scripts/jqwidgets/jqxcore.js" "$module/scripts/jqx/jqxcore.js"
cp "$root/node_modules/jqueryfiletree/src/jQueryFileTree.js" "$module/scripts/jquery.filetree.js"
echo "$site"
