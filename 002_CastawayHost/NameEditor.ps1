# Name dialog started by PcNameEditor: reads one JSON line {"Current":[...],"Limits":[...]} from
# standard input, shows one text box per name, and on OK writes the names as a JSON array to
# standard output. Cancel or closing the dialog exits with 1, which leaves the game keyboard as it was.
Add-Type -AssemblyName System.Windows.Forms
$request = [Console]::In.ReadToEnd() | ConvertFrom-Json
$form = New-Object System.Windows.Forms.Form
$form.Text = 'Name'
$form.FormBorderStyle = 'FixedDialog'
$form.StartPosition = 'CenterScreen'
$form.TopMost = $true
$form.AutoSize = $true
$boxes = @()
for ($i = 0; $i -lt $request.Current.Count; $i++) {
    $box = New-Object System.Windows.Forms.TextBox
    $box.Left = 10; $box.Top = 10 + $i * 30; $box.Width = 260
    $box.MaxLength = $request.Limits[$i]
    $box.Text = $request.Current[$i]
    $form.Controls.Add($box)
    $boxes += $box
}
$ok = New-Object System.Windows.Forms.Button
$ok.Text = 'OK'; $ok.Left = 110; $ok.Top = 10 + $boxes.Count * 30
$ok.DialogResult = [System.Windows.Forms.DialogResult]::OK
$form.Controls.Add($ok)
$form.AcceptButton = $ok
if ($form.ShowDialog() -ne [System.Windows.Forms.DialogResult]::OK) { exit 1 }
[Console]::OutputEncoding = New-Object System.Text.UTF8Encoding($false)
[Console]::Out.Write((ConvertTo-Json -InputObject @($boxes | ForEach-Object { $_.Text }) -Compress))
exit 0
