namespace options { }
