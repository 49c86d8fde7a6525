/* Stand-in for the Win32 user32 functions that QMGui calls (SendMessage, ShowWindow, GetParent,
 * GetForegroundWindow). There is no Win32 window manager here: they do nothing and answer 0.
 * Built into libuser32.so beside QMGui.dll; QMGui.dll.config maps user32 to it. */
int SendMessage(int windowHandle, int msg, int wParam, int lParam)
{
	return 0;
}

int ShowWindow(void *hwnd, int cmdShow)
{
	return 0;
}

int GetParent(int windowHandle)
{
	return 0;
}

void *GetForegroundWindow(void)
{
	return 0;
}
