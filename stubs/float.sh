#!/usr/bin/env bash
# Stand-in for the controlled profiling float on the bench. It makes a socat pseudo-terminal
# pair in the working folder, COM1 for the program and FLOAT for itself, starts the program
# given as its arguments on it, sends each line typed or piped in as one message ending in
# "\r\n" once the program's window is open, and prints each command the program sends. It ends
# when the program does, with its exit status.
# Usage: stubs/float.sh mono src/bin/Debug/net48/CPFConsole.exe
set -e
rm -f COM1 FLOAT
socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=FLOAT &
socat_pid=$!
trap 'kill $socat_pid $reader_pid $sender_pid 2>/dev/null; rm -f COM1 FLOAT' EXIT
while [ ! -e COM1 ] || [ ! -e FLOAT ]; do sleep 0.1; done
exec 3<>FLOAT
while IFS= read -r command; do echo "float received: ${command%$'\r'}"; done <&3 &
reader_pid=$!
"$@" &
program_pid=$!
# Messages sent before the window is open would be dropped by the program.
until xwininfo -root -tree 2>/dev/null | grep -q '"CPF Benchtop Simulator"'; do
    kill -0 $program_pid 2>/dev/null || { wait $program_pid; exit; }
    sleep 0.5
done
# The explicit <&0 keeps the terminal or pipe as this background loop's input.
while IFS= read -r line; do printf '%s\r\n' "$line" >&3; done <&0 &
sender_pid=$!
wait $program_pid
