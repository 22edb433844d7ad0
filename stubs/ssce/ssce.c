/* Stand-in for the native spelling engine ssce5432.dll, which can't be had here: only the five
 * functions that SSCEWrapper imports, handing the spelling work on to Hunspell. It holds no
 * licence key and refuses every key it is given. */
#include <stdio.h>
#include <string.h>
#include <hunspell/hunspell.h>

#define MAX_SESSIONS 16

static Hunhandle *mSessions[MAX_SESSIONS + 1];
static short mOpened;

/* The Hunspell handle of an open session, or NULL. */
static Hunhandle *session(short sid)
{
	return sid > 0 && sid <= mOpened ? mSessions[sid] : NULL;
}

short SSCE_SetKey(unsigned int key)
{
	return -1;
}

short SSCE_OpenSession(void)
{
	return mOpened < MAX_SESSIONS ? ++mOpened : 0;
}

/* Loads the Hunspell dictionary file (a .dic, its .aff beside it) into the session. */
short SSCE_OpenLex(short sid, const char *file, int memBudget)
{
	char aff[4096];
	FILE *f;

	if (sid < 1 || sid > mOpened || !(f = fopen(file, "r")))
		return -1;
	fclose(f);
	if (mSessions[sid])
		return Hunspell_add_dic(mSessions[sid], file) == 0 ? 0 : -1;
	snprintf(aff, sizeof(aff), "%.*s.aff", (int)strlen(file) - 4, file);
	mSessions[sid] = Hunspell_create(aff, file);
	return 0;
}

short SSCE_CheckWord(short sid, const char *word, char *otherWord, int osize)
{
	Hunhandle *h = session(sid);
	if (!h)
		return -1;
	return Hunspell_spell(h, word) ? 0 : 1;
}

/* Writes at most nSugg suggestions, each ended by a NUL, one more NUL after the last. */
short SSCE_Suggest(short sid, const char *word, short depth, char *suggestions, int sugsize,
	short *scores, short nSugg)
{
	Hunhandle *h = session(sid);
	char **list;
	int n, i, used = 0;

	if (!h)
		return -1;
	n = Hunspell_suggest(h, &list, word);
	for (i = 0; i < n && i < nSugg; i++)
	{
		int len = strlen(list[i]) + 1;
		if (used + len >= sugsize)
			break;
		memcpy(suggestions + used, list[i], len);
		used += len;
	}
	suggestions[used] = '\0';
	Hunspell_free_list(h, &list, n);
	return i;
}
