export LD_LIBRARY_PATH = $(CURDIR)/stubs

stubs/libP05.so: stubs/P05.c
	gcc -shared -fPIC -o $@ $<

test: stubs/libP05.so
	dotnet test tests

run: stubs/libP05.so
	dotnet run example/Balanca.cs -- $(PORTA) $(TENTATIVAS)
