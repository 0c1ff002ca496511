// Stand-in for the UniClipboard plugin's IBoard interface (its other files, UniClipboard,
// AndroidBoard and EditorBoard, are in this folder): a platform clipboard.
interface IBoard
{
	void SetText(string str);
	string GetText();
}
