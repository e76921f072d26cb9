#!/usr/bin/env bash
# Installs what the build, the tests and the programs need on Debian 12: Mono
# (framework, mcs, resgen), Xvfb, a C compiler for the 32-bit stand-ins (stubs/*.c), and a 32-bit Mono
# runtime unpacked into $MONO32 (default /opt/mono32), with a config that points at its own libraries.
set -euo pipefail
MONO32=${MONO32:-/opt/mono32}
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
case "$(dpkg --print-architecture)" in
  amd64) A=i386; CC32=gcc-multilib ;;
  arm64) A=armhf; CC32=gcc-arm-linux-gnueabihf ;;
  *) echo "unsupported architecture $(dpkg --print-architecture)" >&2; exit 1 ;;
esac
PKGS="mono-complete xvfb xauth fonts-droid-fallback $CC32 libc6:$A libgcc-s1:$A zlib1g:$A libgssapi-krb5-2:$A libcairo2:$A libexif12:$A
  libfontconfig1:$A libgif7:$A libglib2.0-0:$A libharfbuzz0b:$A libjpeg62-turbo:$A libpango-1.0-0:$A
  libpangocairo-1.0-0:$A libpng16-16:$A libtiff6:$A libx11-6:$A libxrender1:$A libxext6:$A libxi6:$A
  libxrandr2:$A libxcursor1:$A libxinerama1:$A libxfixes3:$A"
if ! dpkg -s $PKGS >/dev/null 2>&1; then
  $SUDO dpkg --add-architecture "$A"
  $SUDO apt-get update
  $SUDO apt-get install -y $PKGS
fi
if [ ! -x "$MONO32/root/usr/bin/mono-sgen" ]; then
  # Unpacked, not installed: installing libgdiplus:$A would remove the 64-bit Mono packages.
  $SUDO mkdir -p "$MONO32" && $SUDO chown "$(id -u)" "$MONO32"
  (cd "$MONO32" && apt-get download mono-runtime-sgen:$A mono-runtime-common:$A libgdiplus:$A \
     && for d in *.deb; do dpkg-deb -x "$d" root; done && rm -f ./*.deb)
fi
# The forms name the font "MS UI Gothic", which would resolve to DejaVu Sans: Mono's open combo lists
# skip the Japanese glyphs a fallback font draws taller than its rows. Droid Sans Fallback holds them.
$SUDO tee /etc/fonts/conf.d/65-ms-ui-gothic.conf >/dev/null <<'EOF'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
  <alias binding="same"><family>MS UI Gothic</family><prefer><family>Droid Sans Fallback</family></prefer></alias>
</fontconfig>
EOF
# The runtime's own config maps libraries to $mono_libdir, which is the 64-bit /usr/lib.
sed "s|\$mono_libdir|$MONO32/root/usr/lib|g" "$MONO32/root/etc/mono/config" > "$MONO32/config"
command -v dotnet >/dev/null || { echo "the .NET SDK (dotnet) is needed to build" >&2; exit 1; }
