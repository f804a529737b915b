// Stand-in for Blazored.TextEditor's script: what was written in the editor, as HTML; nothing written gives "".
window.blazoredTextEditorHtml = function (editor) {
    return editor.textContent.trim() === "" ? "" : editor.innerHTML.replace(/<!--[\s\S]*?-->/g, "");
};
