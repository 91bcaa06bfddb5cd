SERVE = fastcgi-mono-server4 --applications=/:$(CURDIR)/src --socket=tcp:127.0.0.1:9000 & fastcgi=$$!; \
	nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;' & nginx=$$!; trap 'kill $$fastcgi $$nginx' EXIT; trap 'exit 1' INT TERM

all: src/Bin/SqlStandIn.dll src/App_Data/db.sqlite src/Images/Student src/Images/Gallary_Img

src/Bin/SqlStandIn.dll: stubs/SqlStandIn.cs
	mkdir -p src/Bin
	mcs -target:library -r:System.Data -r:Mono.Data.Sqlite -out:$@ $<

src/App_Data/db.sqlite:
	sqlite3 $@ < src/App_Data/db.sql

src/Images/Student src/Images/Gallary_Img:
	mkdir -p $@

tests/SiteTests.exe: tests/SiteTests.cs
	mcs -r:System.Net.Http -r:System.Drawing -out:$@ $<

run: all
	$(SERVE); wait

test: all tests/SiteTests.exe
	$(SERVE); \
	for i in $$(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/About.aspx && break; sleep 1; done; \
	mono tests/SiteTests.exe

.PHONY: all run test
