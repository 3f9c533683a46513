all: bin/MyOnePointInstallCustomize.dll bin/Uninstall.exe

bin/MyOnePointInstallCustomize.dll: src/MyOnePointInstallCustomize.cs
	mkdir -p bin
	mcs -target:library -r:System.Configuration.Install.dll -out:$@ $<

bin/Uninstall.exe: example/Uninstall.cs
	mkdir -p bin
	mcs -r:System.Configuration.Install.dll -out:$@ $<

test: all
	bash tests/uninstall.sh

.PHONY: all test
