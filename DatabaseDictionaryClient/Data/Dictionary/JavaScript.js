// Shows a page of the dictionary in the right-hand frame of Default.html.
function showDictionary(URL)
{
	window.parent.document.getElementById('TableDetail').src = URL;
}

// Shows or hides one section of the left-hand list.
function changNavigatorTab(id)
{
	var td = document.getElementById(id);
	td.style.display = (td.style.display == 'none') ? '' : 'none';
}

// Highlights the row under the mouse.
function MouseAction(id, isOver)
{
	document.getElementById(id).style.backgroundColor = isOver ? '#CFD4ED' : 'white';
}

// Switches between the field list and the script of an object page.
function showTabPage(name)
{
	document.getElementById('trMain').style.display = (name == 'Main') ? '' : 'none';
	document.getElementById('trScript').style.display = (name == 'Script') ? '' : 'none';
}
