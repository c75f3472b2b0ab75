#!/usr/bin/env bash
# Stand-in for the installed ETools product (InPower, Engineering Tool, Manufacturing Tool), a
# host program that these machines lack. It lays a plain fake installation under the folder DIR
# that it is given: DIR/registry, Mono's registry (point MONO_REGISTRY_PATH at it), with the values
# the utility reads; DIR/ETools, the installation with BSETTINGS.xml and a few support files.
# Usage: bash stubs/etools-installation.sh DIR
set -eu
mkdir -p "$1"
root=$(cd "$1" && pwd)
install="$root/ETools"
common="$install/PwrGen Common"

# key_values KEY NAME VALUE [NAME VALUE ...]: one Mono registry key under HKEY_LOCAL_MACHINE.
key_values() {
  local dir="$root/registry/LocalMachine/$1"
  shift
  mkdir -p "$dir"
  {
    echo "<values>"
    while [ $# -gt 0 ]; do
      echo "<value name=\"$1\" type=\"string\">$2</value>"
      shift 2
    done
    echo "</values>"
  } > "$dir/values.xml"
}

key_values software/wow6432node/torlalor/bserver/config \
  "MfgTool Version" "Manufacturing Tool" "InPower Version" "inp" "EngTool Version" "Engineering Tool"
key_values software/wow6432node/torlalor/bserver/paths "Installation Path" "$install"
key_values software/torlalor/bserver/paths "Installation Path" "$install" "PwrGen Common" "$common"

mkdir -p "$common"
cat > "$common/BSETTINGS.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<ETool>
  <HKEY_LOCAL_MACHINE>
    <Software>
      <Torlalor>
        <BServer BravoSetup_Initialized="1" SystemOfMeasurement="Metric">
          <Settings Language="English" />
          <Config Port="COM1" />
          <Paths CapturedWDSPCFiles="$install/Captures" InPower_Monitor="$install/InPower/Monitor" MFG_Gateway_Local_Path="$install/MFG/Gateway" MFG_Subfile_Remote_Path="//mfg/subfile" MFG_RIL_Remote_Path="//mfg/ril" MFG_Logical_DFA_Remote_Path="//mfg/logicaldfa" MFG_eControls_MOT_Remote_Path="//mfg/econtrols" MFG_DFA_Remote_Path="//mfg/dfa" MFG_Feature_Remote_Path="//mfg/feature" MFG_Gateway_Remote_Path="//mfg/gateway" MFG_Serial_Remote_Path="//mfg/serial" MFG_Root_Remote_Path="//mfg/root" />
          <Sites>
            <_MfgToolFileASite Path="$install/MFG/Site" />
            <Simulator Path="$install/Simulator" />
            <CaptureWDSPCFiles Path="$install/Captures" />
          </Sites>
        </BServer>
        <Inpower AutoSaveCaptureFilePath="$install/Captures/AutoSave" />
      </Torlalor>
    </Software>
  </HKEY_LOCAL_MACHINE>
</ETool>
XML

# sample_file PATH TEXT: one support file of the installation.
sample_file() {
  mkdir -p "$(dirname "$install/$1")"
  echo "$2" > "$install/$1"
}
sample_file "Captures/c1.cap" "captured file 1"
sample_file "Captures/Unit7/c2.cap" "captured file 2"
sample_file "InPower/Monitor/m1.mon" "InPower monitor"
sample_file "Engineering Tool/StripChart/s1.stc" "Engineering strip chart"
sample_file "InPower/Reports/r1.rpt" "InPower report"
sample_file "MFG/Gateway/g1.gw" "gateway file"
sample_file "MFG/Serial/sn1.ser" "serial file"
