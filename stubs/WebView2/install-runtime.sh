#!/bin/sh
# Marks the WebView2 stand-in as an installed runtime in Mono's registry (~/.mono/registry): the
# main window shows the map only when the runtime's "pv" value is set and not 0.0.0.0.
d="$HOME/.mono/registry/CurrentUser/software/microsoft/edgeupdate/clients/{f3017226-fe2a-4295-8bdf-00c3a9a7e4c5}"
mkdir -p "$d"
printf '<values>\n<value name="pv"\ntype="string">1.0.0.0</value>\n</values>\n' > "$d/values.xml"
