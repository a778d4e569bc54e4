// Functions that the console's markup and code call from the page.

// Opens the help section of the page; no help pages ship with the console.
function goHelp(section) {
}

// Opens the property editor for a setting of the end-user pages (ui.aspx).
function openWindow(field, type) {
  var hidden = document.getElementsByName(field + '_value')[0];
  window.open('propertyEditor.aspx?field=' + encodeURIComponent(field) + '&type=' + encodeURIComponent(type) +
    '&value=' + encodeURIComponent(hidden ? hidden.value : ''), 'propertyEditor', 'width=420,height=320,resizable=yes');
}

// Keeps a boolean setting's hidden field in step with its checkbox (ui.aspx).
function onClick(box, hiddenName) {
  var hidden = document.getElementsByName(hiddenName)[0] || document.getElementById(hiddenName);
  if (hidden) hidden.value = box.checked ? 'true' : 'false';
}

// The element whose id ends with the name given (server controls get a prefix of their containers).
function byName(name) {
  return document.querySelector('[id$="' + name + '"]');
}

// Alerts page: the element of the tag given for a server control's id.
function FindControl(id, tagName) {
  return document.querySelector(tagName + '[id$="' + id + '"]');
}

// Disables the inputs whose ids match the pattern unless the box is checked.
function enableWith(box, pattern) {
  var inputs = document.getElementsByTagName('input');
  for (var i = 0; i < inputs.length; i++) {
    if (pattern.test(inputs[i].id)) inputs[i].disabled = !(box && box.checked);
  }
}

// Storage page: the administrator's credentials are needed only to initialize the storage.
function initStorage_CheckedChanged() {
  enableWith(byName('ckInitStorage'), /txtUserName|txtPassword|txtConfirmPassword/);
}

// Password policy page: the occurrence fields follow their "allow" boxes.
function allowNumeric_CheckedChanged() {
  enableWith(byName('ckAllowNumeric'), /txtNum/);
}

function allowSpecial_CheckedChanged() {
  enableWith(byName('ckAllowSpecial'), /txtSpecial/);
}

// Questions page: set by the submit button so that the page checks the weights before saving.
var bDoWeightCheck = false;

// Checks or clears every checkbox of the list with the header's box.
function checkAll(box) {
  var inputs = document.getElementsByTagName('input');
  for (var i = 0; i < inputs.length; i++) {
    if (inputs[i].type == 'checkbox' && inputs[i] != box) inputs[i].checked = box.checked;
  }
}

// Reset log page: the date range serves the export or the deletion chosen.
function rbExport_CheckedChange() {
}

// The prefix that the server gives the ids of the page's date fields.
function getPrepend() {
  var field = byName('txtStartDate');
  return field ? field.id.substring(0, field.id.length - 'txtStartDate'.length) : '';
}

// Date fields: asks for a date, starting from the field's value.
function openCalendar(name, value) {
  var date = window.prompt('Date (MM/DD/YYYY):', value);
  var field = document.getElementById(getPrepend() + 'txt' + name);
  if (field && date != null) field.value = date;
}

// Buttons light up while the pointer or the focus is on them (GuiHelper.AnimateButton).
function onHover(id, on) {
  var button = document.getElementById(id);
  if (button) button.style.opacity = on ? '0.8' : '1';
}

// Questions page: trims a field's text.
function Trim(text) {
  return text.replace(/^\s+|\s+$/g, '');
}

// Questions page: posts every entry of an allow or deny list.
function selectAllInListBox(id) {
  var list = document.getElementById(id);
  if (list) for (var i = 0; i < list.options.length; i++) list.options[i].selected = true;
}

// Questions page: the buttons named act on the list's selection, so they follow it.
function OnListBoxChange(list, buttons) {
  var box = byName(list);
  var names = buttons.split(',');
  for (var i = 0; i < names.length; i++) {
    var button = byName(names[i]);
    if (button) button.disabled = !box || box.selectedIndex < 0;
  }
}

// Questions page: saving a question that exists first asks (questionClone.aspx) whether to change
// it in place or to disable it and save a copy; the answer travels in the CloneQuestion field.
var cloneAsked = false;
function askClone() {
  var guid = document.getElementsByName('Guid')[0];
  if (cloneAsked || !guid || guid.value == '') return true;
  window.open('questionClone.aspx', 'questionClone', 'width=520,height=360,resizable=yes');
  return false;
}

function cloneChosen(clone) {
  cloneAsked = true;
  var field = document.getElementsByName('CloneQuestion')[0];
  if (field) field.value = clone ? 'True' : 'False';
  var button = byName('btSubmit');
  if (button) button.click();
}
