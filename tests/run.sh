#!/usr/bin/env bash
# Runs the built tests (optionally one class: tests/run.sh -class Template_Self_Print.Tests.DesignTests).
cd "$(dirname "$0")/bin/Debug/net48" && MONO_IOMAP=all timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -parallel none -noshadow "$@"
