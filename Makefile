# make test: builds everything (the stand-ins in stubs/ too) and runs the tests.
# make run APP=ListenMode: starts a program on the device stand-in (stubs/run).
XVFB := $(if $(DISPLAY),,xvfb-run -a)

build:
	$(MAKE) -C stubs/canbus
	$(MAKE) -C stubs/serial
	dotnet build CANopen.slnx

test: build
	CANBUS_FILE=$(CURDIR)/tests/bus.txt $(XVFB) stubs/run dotnet test $(CURDIR)/tests/Tests.csproj --no-build

run: build
	$(XVFB) stubs/run $(APP)

.PHONY: build test run
