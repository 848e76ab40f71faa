#!/bin/sh
# Sample program for DVDProfileLoop: appends its arguments, each in brackets, as one line to processflagged.log beside it.
rem() { :; }
rem %1 = RunMode
rem %2 = LineCount
rem %3 = ProfileCount
rem %4 = Profile ID
rem %5 = Title
rem %6 = Subtitles
{ printf '[%s]' "$@"; echo; } >> "$(dirname "$0")/processflagged.log"
