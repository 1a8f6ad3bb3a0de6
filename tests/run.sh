# Setup's handler and Run, under a locale with a decimal comma.
got=$(printf 'ESP N1 Temp 21.5\n' | LC_ALL=de_DE.UTF-8 dotnet run -- 7)
[ "$got" = 'N1 in program id 7 driver ESP address N1 property Temp value 21.5
Float value: 21.5
test x3' ] && echo '1 passed, 0 failed' && exit
printf '%s\n0 passed, 1 failed\n' "$got"; exit 1
