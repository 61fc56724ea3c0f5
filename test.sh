#!/bin/bash
# Runs the test assembly under Mono inside xvfb-run and ends with a line "N passed, N failed".
cd "$(dirname "$0")"
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# -noappdomain: unloading the test domain under Mono can hang once the tests have finished; the
# outcome is read from the results file that the runner writes before it exits.
rm -f bin/test-results.xml
timeout -k 30 1800 xvfb-run -a mono "$runner" bin/Produkcja.Tests.dll -noshadow -noappdomain -xml bin/test-results.xml
python3 - <<'PY'
import xml.etree.ElementTree as E
try:
    r = E.parse('bin/test-results.xml').getroot()
    a = [x for x in r.iter('assembly')]
    p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
except Exception:
    p, f = 0, 1
print(f"{p} passed, {f} failed")
raise SystemExit(0 if p > 0 and f == 0 else 1)
PY
