path=out
hello
