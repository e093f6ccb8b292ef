# LAN connection panel of the in-game room (InGameLan), started by the host with powershell.exe.
# Standard input carries one JSON line at start ({ Status, Sims }) and then one PanelStatus line
# in reply to each command; standard output carries one PanelCommand per line
# ({ Action, Ip, Port, Code, Avatar, Entry }). Nothing else may be written to standard output.
Add-Type -AssemblyName System.Windows.Forms
Add-Type -AssemblyName System.Drawing

$utf8 = New-Object -TypeName System.Text.UTF8Encoding -ArgumentList $false
$reader = New-Object -TypeName System.IO.StreamReader -ArgumentList @([Console]::OpenStandardInput(), $utf8)
$writer = New-Object -TypeName System.IO.StreamWriter -ArgumentList @([Console]::OpenStandardOutput(), $utf8)
$writer.AutoFlush = $true

$first = $reader.ReadLine()
if ($null -eq $first) { exit }
$opening = $first | ConvertFrom-Json

$form = New-Object -TypeName System.Windows.Forms.Form
$form.Text = 'LAN'
$form.ClientSize = New-Object -TypeName System.Drawing.Size -ArgumentList 380, 330
$form.FormBorderStyle = 'FixedDialog'
$form.MaximizeBox = $false
$form.StartPosition = 'CenterScreen'
$form.TopMost = $true

function Add-Label([string]$text, [int]$y) {
    $label = New-Object -TypeName System.Windows.Forms.Label
    $label.Text = $text
    $label.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 12, ($y + 3)
    $label.AutoSize = $true
    $form.Controls.Add($label)
}

Add-Label 'Sim' 12
$sims = New-Object -TypeName System.Windows.Forms.ComboBox
$sims.DropDownStyle = 'DropDownList'
$sims.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 120, 12
$sims.Width = 245
$entries = @()
foreach ($sim in @($opening.Sims)) {
    if ($null -eq $sim) { continue }
    [void]$sims.Items.Add([string]$sim.Name)
    $entries += [int]$sim.Entry
}
if ($sims.Items.Count -gt 0) { $sims.SelectedIndex = 0 }
$form.Controls.Add($sims)

Add-Label 'Avatar' 42
$avatar = New-Object -TypeName System.Windows.Forms.ComboBox
$avatar.DropDownStyle = 'DropDownList'
$avatar.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 120, 42
$avatar.Width = 245
[void]$avatar.Items.Add('Sim')
[void]$avatar.Items.Add('Macaco')
$avatar.SelectedIndex = 0
$form.Controls.Add($avatar)

Add-Label 'IP' 72
$ip = New-Object -TypeName System.Windows.Forms.TextBox
$ip.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 120, 72
$ip.Width = 245
$form.Controls.Add($ip)

Add-Label 'Porta / Port' 102
$port = New-Object -TypeName System.Windows.Forms.NumericUpDown
$port.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 120, 102
$port.Width = 245
$port.Minimum = 1
$port.Maximum = 65535
$port.Value = 21664
if ([int]$opening.Status.Port -ge 1) { $port.Value = [int]$opening.Status.Port }
$form.Controls.Add($port)

Add-Label 'Código / Code' 132
$code = New-Object -TypeName System.Windows.Forms.TextBox
$code.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 120, 132
$code.Width = 245
$code.MaxLength = 6
$form.Controls.Add($code)

$state = New-Object -TypeName System.Windows.Forms.Label
$state.Location = New-Object -TypeName System.Drawing.Point -ArgumentList 12, 200
$state.Size = New-Object -TypeName System.Drawing.Size -ArgumentList 356, 120
$form.Controls.Add($state)

function Show-Status($status) {
    $lines = @([string]$status.Message)
    if ($status.Connected) {
        if ($status.IsHost) {
            $lines += 'IP: ' + [string]$status.Addresses
            $lines += 'Porta / Port: ' + [string]$status.Port + '   Código / Code: ' + [string]$status.Code
        }
        $lines += 'Jogadores / Players: ' + [string]$status.Players + '/8   Área / Area: ' + [string]$status.HostArea
        foreach ($game in @($status.Games)) { if ($null -ne $game) { $lines += [string]$game } }
    }
    $state.Text = $lines -join "`r`n"
}

function Send-Command([string]$action) {
    $entry = -1
    if ($sims.SelectedIndex -ge 0) { $entry = $entries[$sims.SelectedIndex] }
    $command = [ordered]@{
        Action = $action
        Ip = $ip.Text.Trim()
        Port = [int]$port.Value
        Code = $code.Text.Trim()
        Avatar = [string]$avatar.SelectedItem
        Entry = [int]$entry
    }
    $writer.WriteLine(($command | ConvertTo-Json -Compress))
    $reply = $reader.ReadLine()
    # The host is gone: the panel closes with it.
    if ($null -eq $reply) { $timer.Stop(); $form.Close(); return }
    Show-Status ($reply | ConvertFrom-Json)
}

function Add-Button([string]$text, [int]$x, [string]$action) {
    $button = New-Object -TypeName System.Windows.Forms.Button
    $button.Text = $text
    $button.Location = New-Object -TypeName System.Drawing.Point -ArgumentList $x, 165
    $button.Size = New-Object -TypeName System.Drawing.Size -ArgumentList 112, 28
    $button.Tag = $action
    $button.Add_Click({ param($sender, $arguments) Send-Command ([string]$sender.Tag) })
    $form.Controls.Add($button)
}

Add-Button 'Criar / Host' 12 'host'
Add-Button 'Entrar / Join' 134 'join'
Add-Button 'Sair / Leave' 256 'leave'

# The status is asked for every two seconds while the panel is open.
$timer = New-Object -TypeName System.Windows.Forms.Timer
$timer.Interval = 2000
$timer.Add_Tick({ Send-Command 'status' })

Show-Status $opening.Status
$timer.Start()
[void]$form.ShowDialog()
$timer.Stop()
