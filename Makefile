# make: builds the program with the Windows API stand-in; make test: builds the tests too and
# runs them under Mono and Xvfb.
OUT = src/bin/Debug/net48
TEST_OUT = tests/bin/Debug/net48
STUBS = stubs/libkernel32.so stubs/libuser32.so

.PHONY: build test clean

build: $(STUBS)
	dotnet build src/Duplicates.csproj

stubs/lib%.so: stubs/%.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

test: $(STUBS)
	dotnet build tests/Duplicates.Tests.csproj
	cd $(TEST_OUT) && MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Duplicates.Tests.dll -parallel none -noshadow

clean:
	rm -rf $(STUBS) src/bin src/obj tests/bin tests/obj
