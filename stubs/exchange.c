/*
 * Stand-in for Exchange.dll, the device server's exchange library; not the real one. It is
 * written from the calls of src/CSharp_API_Demo.cs alone so the demo can run without the device
 * and its server. The server's state is a plain text file named by the environment variable
 * EXCHANGE_SERVER, with lines such as Channel1=12.34, Sensor2=0.5 and Port3=1. Every call reads
 * the file anew; a key the file lacks reads as an empty text, or 0 for a port. Without the
 * variable or the file the server is absent: the text getters return the constant "No Server!",
 * ports read 0 and SetPortN changes nothing.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char no_server[] = "No Server!";

/* Reads the whole state file into a new buffer, or returns NULL when the server is absent. */
static char *read_state(void)
{
	const char *path = getenv("EXCHANGE_SERVER");
	FILE *f = path ? fopen(path, "rb") : NULL;
	char *text;
	long size;
	if(!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	rewind(f);
	text = malloc(size + 1);
	size = (long)fread(text, 1, size, f);
	text[size] = '\0';
	fclose(f);
	return text;
}

/* Finds the line "key=" in the state text and returns a pointer to its value, or NULL. */
static char *find_value(char *text, const char *key)
{
	size_t len = strlen(key);
	char *line = text;
	while(line && *line)
	{
		if(strncmp(line, key, len) == 0 && line[len] == '=')
			return line + len + 1;
		line = strchr(line, '\n');
		if(line)
			line++;
	}
	return NULL;
}

/* Returns the key's value in a malloc'd buffer, which the form frees with Marshal.FreeHGlobal. */
static char *get_text(const char *key)
{
	char *text = read_state();
	char *value, *result;
	size_t len = 0;
	if(!text)
		return no_server;
	value = find_value(text, key);
	if(value)
		len = strcspn(value, "\r\n");
	result = malloc(len + 1);
	memcpy(result, value ? value : "", len);
	result[len] = '\0';
	free(text);
	return result;
}

static intptr_t get_port(const char *key)
{
	char *text = read_state();
	char *value;
	intptr_t status = 0;
	if(!text)
		return 0;
	value = find_value(text, key);
	if(value)
		status = (intptr_t)strtol(value, NULL, 10);
	free(text);
	return status;
}

/* Rewrites the state file with "key=status" in place of the key's line, keeping all others. */
static intptr_t set_port(const char *key, unsigned char status)
{
	char *text = read_state();
	char *value, *rest;
	FILE *f;
	if(!text)
		return status;
	value = find_value(text, key);
	f = fopen(getenv("EXCHANGE_SERVER"), "wb");
	if(f)
	{
		if(value)
		{
			rest = value + strcspn(value, "\r\n");
			fwrite(text, 1, value - text, f);
			fprintf(f, "%d%s", status, rest);
		}
		else
		{
			fputs(text, f);
			if(*text && text[strlen(text) - 1] != '\n')
				fputc('\n', f);
			fprintf(f, "%s=%d\n", key, status);
		}
		fclose(f);
	}
	free(text);
	return status;
}

#define TEXT_GETTER(name, key) char *name(void) { return get_text(key); }
#define PORT(n) \
	intptr_t GetPort##n(void) { return get_port("Port" #n); } \
	intptr_t SetPort##n(unsigned char status) { return set_port("Port" #n, status); }

TEXT_GETTER(GetChannel1, "Channel1")
TEXT_GETTER(GetChannel2, "Channel2")
TEXT_GETTER(GetChannel3, "Channel3")
TEXT_GETTER(GetChannel4, "Channel4")
TEXT_GETTER(GetChannel5, "Channel5")
TEXT_GETTER(GetChannel6, "Channel6")
TEXT_GETTER(GetSensor1, "Sensor1")
TEXT_GETTER(GetSensor2, "Sensor2")
PORT(1)
PORT(2)
PORT(3)
PORT(4)
PORT(5)
PORT(6)
